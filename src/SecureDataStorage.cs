using System.Threading.Tasks;
using Microsoft.Maui.Storage;

public static class SecureDataStorage
{
    // Method to store product code securely
    public static async Task StoreProductCodeAsync(string productCode)
    {
        await SecureStorage.Default.SetAsync("ProductCode", productCode);
    }

    // Method to retrieve product code securely
    public static async Task<string> RetrieveProductCodeAsync()
    {
        // Returns null when no product code has been stored yet.
        return await SecureStorage.Default.GetAsync("ProductCode");
    }

    // Method to store activation status securely
    public static async Task StoreActivationStatusAsync(bool isActivated)
    {
        // Secure storage holds only strings, so the flag is saved as text.
        await SecureStorage.Default.SetAsync("ActivationStatus", isActivated ? "YES" : "NO");
    }

    // Method to retrieve activation status securely
    public static async Task<bool> RetrieveActivationStatusAsync()
    {
        string status = await SecureStorage.Default.GetAsync("ActivationStatus");
        // A missing entry (null) or any value other than "YES" counts as not activated.
        return status == "YES";
    }
}
