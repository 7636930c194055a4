namespace OPC_Server.Properties
{
    /// <summary>
    /// Strongly typed access to Properties/Resources.resx: the tray icons.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("OPC_Server.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Icon OPCServer => (System.Drawing.Icon)ResourceManager.GetObject("OPCServer");
        internal static System.Drawing.Icon OPCServerPLAY => (System.Drawing.Icon)ResourceManager.GetObject("OPCServerPLAY");
        internal static System.Drawing.Icon OPCServerSTOP => (System.Drawing.Icon)ResourceManager.GetObject("OPCServerSTOP");
        internal static System.Drawing.Icon OPCServerCLOSING => (System.Drawing.Icon)ResourceManager.GetObject("OPCServerCLOSING");
    }
}
