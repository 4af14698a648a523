/*
 * Generates random 20-character product codes and derives activation keys as Base64 HMAC-SHA256 of
 * the code, keyed by a shared secret that callers must also supply as the password; validation
 * recomputes the key and compares strings.
 */
using System;
using System.Security.Cryptography;
using System.Text;

public static class KeyGeneration
{
    private static string secretKey = "YOUR_SECRET_KEY";

    // Helper method to generate a random product code
    public static string GenerateProductCode()
    {
        // The 32-symbol alphabet leaves out I, O, 0 and 1, and each of the 20 characters is drawn
        // uniformly by the cryptographic generator.
        const string chars = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
        char[] code = new char[20];
        for (int i = 0; i < code.Length; i++)
        {
            code[i] = chars[RandomNumberGenerator.GetInt32(chars.Length)];
        }
        return new string(code);
    }

    // Method to generate an activation key using HMAC
    public static string GenerateActivationKey(string productCode, string password)
    {
        if (password != secretKey)
        {
            throw new UnauthorizedAccessException("Invalid password.");
        }

        using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(secretKey)))
        {
            byte[] hash = hmac.ComputeHash(Encoding.UTF8.GetBytes(productCode));
            // SHA-256 gives 32 bytes, so every key is a 44-character Base64 string ending in one
            // '='.
            return Convert.ToBase64String(hash);
        }
    }

    // Method to validate the activation key
    public static bool ValidateActivationKey(string productCode, string activationKey, string password)
    {
        if (password != secretKey)
        {
            throw new UnauthorizedAccessException("Invalid password.");
        }

        string generatedKey = GenerateActivationKey(productCode, password);
        return activationKey == generatedKey;
    }
}
