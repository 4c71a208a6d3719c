// Stand-in for XNA 4.0's Microsoft.Xna.Framework.GamerServices.GamerServicesNotAvailableException (never thrown here).
using System;

namespace Microsoft.Xna.Framework.GamerServices
{
    public class GamerServicesNotAvailableException : Exception
    {
    }
}
