using System.Linq;
using NSubstitute;

namespace SteelApi.Tests
{
  internal static class Calls
  {
    /// <summary>
    /// The arguments of the last call of that name (and, where given, that many arguments) that
    /// the substitute received.
    /// </summary>
    internal static object[] Args(object substitute, string name, int count = -1)
    {
      return substitute.ReceivedCalls()
        .Last(c => c.GetMethodInfo().Name == name && (count < 0 || c.GetArguments().Length == count))
        .GetArguments();
    }
  }
}
