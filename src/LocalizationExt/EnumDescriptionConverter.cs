/*
 * Maps enum members to readable texts and back. Each text is the member's Description attribute
 * text, or its own name if it has none. An instance caches the text array for one enum type, built
 * by GetNames when the type is passed to the constructor or the _Enum setter. The parameterless
 * constructor leaves both unset, so _Enum must be assigned before converting. The static helpers
 * work without an instance.
 */
using System;

using System.ComponentModel;

using System.Collections;

using System.Reflection;

using System.Linq;

using System.Collections.Generic;





namespace LocalizationExt

{

	public class EnumDescriptionConverter

	{

		/// <summary>
		/// Texts are indexed by each member's integer value, not by declaration order.
		/// </summary>
		private string[] names;

		private Type _enum;
        public EnumDescriptionConverter()
        {                        
        }

		public EnumDescriptionConverter(Type aEnum)

		{

			_enum = aEnum;

			names = GetNames(aEnum);

            

		}		

		public string[] Names 

		{

			get 

			{

				return this.names;

			}		

		}

		public Type _Enum

		{

			get { return _enum; }

			set 

			{                

				_enum = value;

				names = GetNames(_enum);

			}

		}

		public string ToDescription(Enum aValue) 

		{ 

			// The member's integer value picks the slot, so a member valued 2 reads names[2].
			return this.names[Convert.ToInt32(aValue)];

		}



		public Enum FromDescription(string aValue) 

		{ 

			// An unknown text gives -1 here, and GetValue then throws instead of returning a
			// member.
			int index = Array.IndexOf(this.names, aValue);

			return (Enum)System.Enum.GetValues(_enum).GetValue(index);

		}



		public static string[] GetNames(Type aEnum) 

		{

			Array values = System.Enum.GetValues(aEnum); 

			string[] names = new string[values.Length];

			foreach (Enum value in values) 

			{ 

				// Subclasses such as DescriptionResAttribute also match here, so resource-backed
				// texts come through.
				DescriptionAttribute attr = (DescriptionAttribute)value.GetType()

					.GetField(value.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false).FirstOrDefault();

			    // Each member's integer value is its slot, so the values must run from 0 to
			    // count-1; any other value throws.
			    names[Convert.ToInt32(value)] = attr == null ? value.ToString() : attr.Description;

			}

			return names;

		}

        public static IEnumerable<KeyValuePair<Enum, string>> GetValuesAndNames(Type aEnum)
        {
			Array values = System.Enum.GetValues(aEnum);

            List<KeyValuePair<Enum, string>> result = new List<KeyValuePair<Enum,string>>();
			foreach (Enum value in values) 
			{ 
				DescriptionAttribute attr = (DescriptionAttribute)value.GetType()
					.GetField(value.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false).FirstOrDefault();

                result.Add(new KeyValuePair<Enum, string>(value, attr == null ? value.ToString() : attr.Description));
			}
            return result;
        }
	}
}
