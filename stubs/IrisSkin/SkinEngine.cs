// Stand-in for the commercial IrisSkin skinning library (Sunisoft.IrisSkin), which no package
// registry serves. It holds the members that the forms' designers set and skins nothing.
using System.ComponentModel;
using System.IO;

namespace Sunisoft.IrisSkin
{
    public class SkinEngine : Component
    {
        public SkinEngine(Component wlasciciel) { }

        public string SerialNumber { get; set; }

        public string SkinFile { get; set; }

        public Stream SkinStreamMain { get; set; }
    }
}
