// Stand-in for Boo's runtime library (not served by any registry here): the one helper the
// game's scripts call.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string lhs, string rhs) => lhs + rhs;
    }
}
