using System;

namespace abstraction.tattva.csv
{
  /// <summary>
  ///  Represents a CSV Field
  /// </summary>
  [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
  public class CsvAttribute : TattvaAttribute
  {
    /// <summary>
    /// Marks a property as a CSV field.
    /// </summary>
    public CsvAttribute() : base() { }
  }
}
