// Replacement of the VarCom10 library for this module: list helpers.
using System;
using System.Collections.Generic;
using System.Linq;

namespace VarCom10 {
	public partial class BaseFunctions {
		/// <summary>A new list of copies (made with the copy constructor) of the objects of the list.</summary>
		public static List<T> copyVectorOfPointers<T>(List<T> list) {
			return list == null ? new List<T>() : list.Select(item => item == null ? item : (T)Activator.CreateInstance(typeof(T), item)).ToList();
		}
	}
}
