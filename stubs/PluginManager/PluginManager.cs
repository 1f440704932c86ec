// 替身：插件管理器。在设置 PluginFolder（默认程序目录下的 Plugins）所指目录的程序集中，
// 找实现所问接口（按接口名或全名）的类并建立实例；目录不存在或没有插件时回答 null。
using System;
using System.Configuration;
using System.IO;
using System.Reflection;

namespace PluginManager
{
    public class PluginManager
    {
        public static string Folder
        {
            get
            {
                string setting = ConfigurationManager.AppSettings["PluginFolder"];
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, string.IsNullOrEmpty(setting) ? "Plugins" : setting);
            }
        }

        private static Type FindType(Func<Type, bool> match)
        {
            if (!Directory.Exists(Folder))
                return null;
            foreach (string file in Directory.GetFiles(Folder, "*.dll"))
            {
                Type[] types;
                try { types = Assembly.LoadFrom(file).GetTypes(); }
                catch (Exception) { continue; }
                foreach (Type type in types)
                {
                    if (type.IsClass && !type.IsAbstract && match(type))
                        return type;
                }
            }
            return null;
        }

        /// <summary>
        /// 取实现名为 name 的接口（或名为 name 的类）的插件实例；没有时为 null。
        /// </summary>
        public object GetPluginFunction(string name)
        {
            Type type = FindType(t => t.FullName == name || Array.Exists(t.GetInterfaces(), i => i.Name == name || i.FullName == name));
            return type == null ? null : Activator.CreateInstance(type);
        }

        /// <summary>
        /// 取替换 module 的插件类（派生自它）的实例，以所给参数建立；没有时为 null。
        /// </summary>
        public object GetInstanceByReplaceModule(Type module, Type[] parameterTypes, object[] parameters)
        {
            Type type = FindType(t => t != module && module.IsAssignableFrom(t) && t.GetConstructor(parameterTypes) != null);
            return type == null ? null : Activator.CreateInstance(type, parameters);
        }
    }
}
