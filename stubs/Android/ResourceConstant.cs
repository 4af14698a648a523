// Stand-in for the base class that the Android build generates for Resource.Designer.cs.
// The Android head is not built here, so it is an empty class.
namespace _Microsoft.Android.Resource.Designer;

public class ResourceConstant
{
}
