// Stand-in for the maker's MyClassLibrary (TOOL.ClassProperty), which this project does not have.
// Written from its callers.
using System;
using System.Collections;
using System.Reflection;

namespace MyClassLibrary.TOOL
{
    /// <summary>
    /// クラスのプロパティ情報
    /// </summary>
    public static class ClassProperty
    {
        /// <summary>
        /// pOwner の public static プロパティのうち、型が pValueType のものを全て取得する
        /// </summary>
        /// <returns>プロパティごとに ArrayList {プロパティ名, 値}</returns>
        public static ArrayList GetAllStaticProperty(Type pOwner, Type pValueType)
        {
            ArrayList wkAnswer = new();
            foreach (PropertyInfo wkProperty in pOwner.GetProperties(BindingFlags.Public | BindingFlags.Static))
            {
                if (wkProperty.PropertyType == pValueType) wkAnswer.Add(new ArrayList { wkProperty.Name, wkProperty.GetValue(null) });
            }
            return wkAnswer;
        }
    }
}
