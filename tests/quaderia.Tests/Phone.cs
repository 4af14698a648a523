using quaderia.Host;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace quaderia.Tests;

/// <summary>Starts the app through the phone stand-in host, as a user does.</summary>
static class Phone
{
    public static string NewDataDir() => Path.Combine(Path.GetTempPath(), "quaderia-tests", Guid.NewGuid().ToString("N"));

    public static PhoneHost Start(string dataDir = null) => new PhoneHost(dataDir ?? NewDataDir());

    /// <summary>
    /// A first start with the user information saved (or, with no e-mail, a second start): the
    /// home page with the activation page over it.
    /// </summary>
    public static PhoneHost AtHome(string email = "ann@example.org", string grade = "Grade 5")
    {
        string dataDir = NewDataDir();
        var phone = Start(dataDir);
        if (email == null)
        {
            phone.Dispose();
            return Start(dataDir);
        }
        phone.Do("type txtName Ann");
        phone.Do("pick pickerGrade " + grade);
        phone.Do("type txtEmail " + email);
        phone.Do("tap Save");
        return phone;
    }

    /// <summary>Opens a page from a tab of the home page that lies behind the activation page.</summary>
    public static string Open(this PhoneHost phone, string tab, string button)
    {
        phone.Do("tap " + tab, phone.Home);
        return phone.Do("tap " + button, phone.Home);
    }
}
