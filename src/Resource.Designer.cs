using _Microsoft.Android.Resource.Designer;
namespace quaderia {
    public class Resource : ResourceConstant {
    }
}
