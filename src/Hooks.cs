/*
 * Declares the Hooks class with paired, parameterless Hook and Unhook methods.
 */
namespace H3VRMod
{
    public class Hooks
    {
        public void Hook()
        {

        }
        public void Unhook()
        {

        }
    }
}
