// Stand-in for Boo.Lang.Runtime, which no registry serves: only the call that shop.cs makes.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, object rhs) => lhs + rhs;
	}
}
