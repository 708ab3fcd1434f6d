/*
 * Creates objects from a Type, an assembly-qualified name, a type name plus an assembly file, or a
 * type name searched in the loaded assemblies. The name-based paths resolve a Type and funnel into
 * CreateInstance(Type), except the file-based one, which goes through
 * Activator.CreateInstanceFrom.
 */
using System;
using System.Reflection;

namespace TORRORIX.Base.Utilities
{
	/// <summary>
    /// Reflection 的摘要说明。
	/// </summary>
    public static class Reflection
    {
        /// <summary>
        /// 根据 Type 创建对象
        /// </summary>
        /// <param name="type">Type</param>
        /// <returns>object</returns>
        public static object CreateInstance(Type type)
        {
            // Passing true allows a non-public parameterless constructor; a type without any
            // parameterless constructor throws.
            return Activator.CreateInstance(type, true);
        }

        /// <summary>
        /// 根据完整的类型名称创建对象
        /// </summary>
        /// <param name="assemblyQualifiedName">完整的类型名称</param>
        /// <returns>object</returns>
        public static object CreateInstance(string assemblyQualifiedName)
        {
            // This overload returns null for an unknown name instead of throwing, so the method
            // then returns null.
            Type type = Type.GetType(assemblyQualifiedName);
            if (type != null)
            {
                return CreateInstance(type);
            }
            return null;
        }


        /// <summary>
        /// 根据完整的类型名称及文件名称创建程序集对象
        /// </summary>
        /// <param name="fullTypeName">完整的类型名称,包含命名空间名称</param>
        /// <param name="fullAssemblyName">文件名称</param>
        /// <returns>Object</returns>
        public static object CreateInstance(string fullTypeName, string fullAssemblyName)
        {
            // Loads the assembly from the given file; a missing file or type throws rather than
            // returning null.
            return Activator.CreateInstanceFrom(fullAssemblyName, fullTypeName).Unwrap();
        }

        /// <summary>
        /// 从当前程序域创建实例
        /// 1、获取当前程序域中已加载的程序集
        /// 2、从各个程序集中尝试获取指定名称的类型并实例化
        /// </summary>
        /// <param name="fullTypeName">完整的类型名称,包含命名空间名称</param>
        /// <returns>Object</returns>
        public static object CreateInstanceFromDomain(string fullTypeName)
        {
            Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
            object returnObject = null;
            Type type = null;
            // The first loaded assembly that defines the name wins; an assembly not yet loaded is
            // never searched.
            foreach (Assembly assembly in assemblies)
            {
                type = assembly.GetType(fullTypeName); //获取类型对象
                if (type != null)
                    returnObject = Reflection.CreateInstance(type); //创建类型的实例对象
                if (returnObject != null)
                    break;
            }
            return returnObject;
        }
	}
}
