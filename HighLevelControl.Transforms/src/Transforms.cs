/*
 * Converts state between the proxy and service forms by copying the two iteration counters into a
 * new object of the other type. The static constructor registers both directions with the base
 * class on first use of the class.
 */
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.Transforms;

namespace Dss.Transforms.TransformHighLevelControl
{
    public class Transforms : TransformBase
    {
        static Transforms()
        {
            Register();
        }
        public static void Register()
        {
			// The proxy transform maps proxy State to service State, and the source transform
			// below maps it back.
			AddProxyTransform(typeof(HighLevelControl.Proxy.State), new Transform(
														HighLevelControl_Proxy_State_TO_HighLevelControl_State));
														
			AddSourceTransform(typeof(HighLevelControl.State), new Transform(
														HighLevelControl_State_TO_HighLevelControl_Proxy_State));
		}

        public static object HighLevelControl_Proxy_State_TO_HighLevelControl_State( object transformFrom )
		{
			HighLevelControl.State tmp = new HighLevelControl.State();
			// A null input passes the cast but throws NullReferenceException on the first field
			// read; any other type throws InvalidCastException.
			HighLevelControl.Proxy.State keepin = (HighLevelControl.Proxy.State) transformFrom;
			
			tmp.PC1iterations = keepin.PC1iterations;
			tmp.PC2iterations = keepin.PC2iterations;            

			return tmp;
		}

        public static object HighLevelControl_State_TO_HighLevelControl_Proxy_State( object transformFrom )
		{
			HighLevelControl.Proxy.State tmp = new HighLevelControl.Proxy.State();
			HighLevelControl.State keepin = (HighLevelControl.State) transformFrom;
			
			tmp.PC1iterations = keepin.PC1iterations;
			tmp.PC2iterations = keepin.PC2iterations;            

			return tmp;
		}
    }
}
