using System;

namespace abstraction.tattva.sql
{
	/// <summary>
	/// Attribute for a *Table* in a *Schema*.
	/// </summary>
	[Serializable]
	public abstract class TableAttribute : SqlAttribute
	{
		/// <summary>
		/// *Schema* *Type* of the *Table*
		/// </summary>
		protected Type mSchemaType;

		public static Type Type
		{
			get
			{
				return sType;
			}
		}

		/// <summary>
		/// The schema type ties the table to the schema class it belongs to.
		/// </summary>
		public TableAttribute(Type pSchemaType)
		{
			this.mSchemaType = pSchemaType;
		}

		/// <summary>
		/// Gets the Table to be refered as *Type*.
		/// </summary>
		public Type SchemaType
		{
			get
			{
				return mSchemaType;
			}
		}

		private static readonly Type sType = typeof (TableAttribute);
	}
}
