/*
 * Shows the device's product code and checks an activation code entered against it. On load the
 * product code is read from secure storage, or created and saved if absent. The expected code is a
 * SHA-256 hex digest of the product code, and monthly codes also carry an expiry after a '|'. A
 * match saves the activation flag, starts the executable again and moves to MainPage.
 */
using System.Diagnostics;
using System.Security.Cryptography;
using System.Text;

namespace quaderia;

public partial class Register : ContentPage
{
    public Register()
    {
        InitializeComponent();
        // A constructor cannot await, so this task runs on and fills the product box once storage
        // answers.
        InitializeAsync();
    }

    private async Task InitializeAsync()
    {
        string productKey = await SecureDataStorage.RetrieveProductCodeAsync();
        if (string.IsNullOrEmpty(productKey))
        {
            productKey = await MakeKeyAsync();
        }
        txtproductNo.Text = productKey;
    }

    private static async Task<string> MakeKeyAsync()
    {
        string productCode = KeyGeneration.GenerateProductCode();
        await SecureDataStorage.StoreProductCodeAsync(productCode);
        return productCode;
    }

    protected override bool OnBackButtonPressed()
    {
        base.OnBackButtonPressed();
        // Returning true marks the back press as handled, so the hardware back button cannot leave
        // this page.
        return true;
    }

    /// <summary>
    /// Produces 64 lowercase hex characters (32 hash bytes, two each). For a monthly code, a '|'
    /// and the expiry in UTC ticks follow.
    /// </summary>
    private static string GenerateActivationCode(string productKey, bool isMonthly)
    {
        using var sha256 = SHA256.Create();
        var hash = sha256.ComputeHash(Encoding.UTF8.GetBytes(productKey));
        var sb = new StringBuilder();
        foreach (var b in hash)
        {
            sb.Append(b.ToString("x2"));
        }

        if (isMonthly)
        {
            // Append expiration date for monthly activation (30 days from now)
            var expirationDate = DateTime.UtcNow.AddDays(30);
            sb.Append($"|{expirationDate.Ticks}");
        }
        return sb.ToString();
    }

    private void activateNow(object sender, EventArgs e)
    {
        // The handler is void, so the task is not awaited; its errors are caught and logged inside
        // it.
        AktiveerMyAsync(sender);
    }

    private async Task AktiveerMyAsync(object sender)
    {
        try
        {
            var productKey = await SecureDataStorage.RetrieveProductCodeAsync();
            var activationCode = txtActNo.Text;
            // Any '|' in the entered text makes it a monthly code.
            bool isMonthly = activationCode.Contains("|");
            var validActivationCode = GenerateActivationCode(productKey, isMonthly);

            // Only the 64-character hash before any '|' is compared. The expiry checked below
            // comes from the entered code, not from the one generated here.
            if (activationCode.StartsWith(validActivationCode.Split('|')[0]))
            {
                if (isMonthly)
                {
                    // Text after the '|' must parse as a long, or the outer catch only logs it and
                    // no message is shown.
                    var expiration = long.Parse(activationCode.Split('|')[1]);
                    var expirationDateTime = new DateTime(expiration);
                    if (DateTime.UtcNow > expirationDateTime)
                    {
                        lblActMess.Text = "Activation Expired! Please renew.";
                        lblActMess.IsVisible = true;
                        return;
                    }
                }

                await SecureDataStorage.StoreActivationStatusAsync(true);
                lblActMess.Text = isMonthly ? "Monthly Activation Successful!" : "Permanent Activation Successful!";
                lblActMess.IsVisible = true;

                try
                {
                    string? mainFileName = Process.GetCurrentProcess().MainModule?.FileName;
                    Process.Start(mainFileName);
                    // Close frees this Process object's resources, so execution goes on to the
                    // navigation below.
                    Process.GetCurrentProcess().Close();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Error starting process: " + ex.Message);
                }

                // Drops the first Register page in the stack, so going back cannot return to it.
                var registerPage = Navigation.NavigationStack.FirstOrDefault(page => page is Register);

                if (registerPage != null)
                {
                    Navigation.RemovePage(registerPage);
                }

                // Navigate to the MainPage
                await Shell.Current.GoToAsync("MainPage");
            }
            else
            {
                lblActMess.Text = "Activation FAILURE!";
                lblActMess.IsVisible = true;
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine("Error in AktiveerMyAsync: " + ex.Message);
        }
    }
}
