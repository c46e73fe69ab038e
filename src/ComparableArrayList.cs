using System;
using System.Collections;

namespace WorkParamConfigTool
{
	/// <summary>
	/// ArrayList implementation, that allows comparison between lists
	/// </summary>
	public class ComparableArrayList : ArrayList, ICloneable
	{
		/// <summary>
		/// Determines whether the specified System.Object is equal to the current list.
		/// </summary>
		/// <param name="obj">The System.Object to compare with the current list</param>
		/// <returns>
		/// <c>true</c> if both lists contain the same elements; otherwise, <c>false</c>.
		/// <para>the order of the elements is not important</para>
		/// </returns>
		public new bool Equals(Object obj)
		{
			ComparableArrayList other = obj as ComparableArrayList;
			
			if(other == null)
			{
				return false;
			}

			// Equality is a two-way subset test, so order and duplicate counts are ignored:
			// [a,a,b] equals [a,b,b] (both have 3 items and each holds every element of the
			// other).
			if(!IsSubsetOf(other) || !other.IsSubsetOf(this))
			{
				return false;
			}

			return true;
		}
		
		/// <summary>
		/// Intersects the two specified lists.
		/// </summary>
		/// <param name="first">The first list.</param>
		/// <param name="second">The second list.</param>
		public static  ComparableArrayList Intersect(ComparableArrayList first,ComparableArrayList second)
		{
			ComparableArrayList result = new ComparableArrayList();

			// The result keeps the order and the duplicates of first, e.g. [a,a,b] with [a] gives
			// [a,a].
			foreach(object obj in first)
			{
				if(second.Contains(obj))
				{
					result.Add(obj);
				}//if
			}//foreach
			
			return result;
		}//Intersect
		
		/// <summary>
		/// Returns the elements of the first list that do not occur in the second list.
		/// </summary>
		/// <param name="first">The first list.</param>
		/// <param name="second">The second list.</param>
		public static ArrayList Complement(ArrayList first,ArrayList second)
		{
			// The clone keeps first unchanged, and the result is a copy even when second is empty.
			ArrayList result = (ArrayList)first.Clone();
			
			foreach(object obj in second)
			{
				// Remove drops only the first match, so each item in second cancels one
				// occurrence: [a,a,b] minus [a] gives [a,b].
				if(result.Contains(obj))
				{
					result.Remove(obj);
				}//if
			}//foreach

			return result;
		}//Complement
		

		// retuns true, if all elements of the current list occur in other
		private bool IsSubsetOf(ComparableArrayList other)
		{
			// A larger list can only be a subset if it has duplicates, and those lists are
			// rejected here.
			if(Count > other.Count)
			{
				return false;
			}

			foreach(Object item in this)
			{
				if(!other.Contains(item))
				{
					return false;
				}
			}
			return true;    		
		}



		/// <summary>
		/// Returns a copy of the current list
		/// </summary>
		public override object Clone()
		{
			ComparableArrayList copy = new ComparableArrayList();
			copy.AddRange(this);
			return copy;
		}//Clone

	}
}
