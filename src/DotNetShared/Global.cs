using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

namespace ZenriVel.DotNetShared
{
   /// <summary>
   /// Settings shared by the whole program. A program sets LogFactory once at start; until it
   /// does, log entries go nowhere.
   /// </summary>
   public static class Global
   {
      public static ILoggerFactory LogFactory { get; set; } = NullLoggerFactory.Instance;
   }
}
