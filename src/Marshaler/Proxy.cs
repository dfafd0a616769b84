/*
 * Declares marshaling metadata attributes. MarshalerAttribute may be applied several times to a
 * class or enum and is not inherited. IgnoreAttribute and EnumCastAttribute each mark a single
 * property or field.
 */
namespace Marshaler
{
	using System;

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Enum, AllowMultiple=true, 
	                Inherited=false)]

	class MarshalerAttribute : Attribute
	{
		string type;

		public MarshalerAttribute()
		{
			type = "int";
		}

		public string CastingType
		{
			get { return type; }
			set { type = value; }
		}
	}


	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field,
		AllowMultiple = false)]
	
	class IgnoreAttribute : Attribute
	{
		public IgnoreAttribute()
		{
			
		}
	}

	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field,
		AllowMultiple = false)]
	
	class EnumCastAttribute : Attribute
	{
		string type;
		
		/// <summary>
		/// Unlike MarshalerAttribute, this sets no default, so CastingType stays null unless it is
		/// named.
		/// </summary>
		public EnumCastAttribute()
		{
		}
		
		public string CastingType
		{
			get { return type; }
			set { type = value; }
		}
	}

}
