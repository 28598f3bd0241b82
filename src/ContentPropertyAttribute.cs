using System;

namespace Eto.Forms
{
	/// <summary>
	/// Names the property that holds a widget's content
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class ContentPropertyAttribute : Attribute
	{
		public ContentPropertyAttribute(string name)
		{
			Name = name;
		}

		public string Name { get; }
	}
}
