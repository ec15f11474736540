// Stand-in for the plug-in interface of the KontrollCenter host program: the host that a
// plug-in is given, with the services through which it finds the host's other plug-ins.
namespace KontrollCenter.PluginInterface
{
    using System;
    using System.Collections.Generic;

    public class PluginHost
    {
        public PluginServices PluginServices { get; } = new PluginServices();
    }

    public class PluginServices
    {
        private readonly List<object> instances = new List<object>();

        public void Register(object instance)
        {
            instances.Add(instance);
        }

        /// <summary>
        /// The registered instance of the given type, or null.
        /// </summary>
        public object GetInstance(Type type)
        {
            return instances.Find(type.IsInstanceOfType);
        }
    }
}
