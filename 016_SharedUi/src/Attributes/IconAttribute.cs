using Shared.Ui.Enums;
using System;
using System.Reflection;

namespace Shared.Ui.Attributes;

[AttributeUsage(AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
public sealed class IconAttribute : System.Attribute
{
	/// <summary>
	/// Get the Unicode value of a font awesome icon.<br />
	/// See https://fontawesome.com/v7/search?ic=classic&o=r&m=free
	/// </summary>
	public static string GetIconUnicode(FontAwesomeIcon icon)
	{
		var fi = icon.GetType().GetMember(icon.ToString());

		if (fi != null && fi.Length > 0)
		{
			var attributes = fi[0].GetCustomAttributes(typeof(IconAttribute), false);
			if (attributes.Length > 0)
			{
				return ((IconAttribute)attributes[0]).Unicode;
			}
		}

		return string.Empty;
	}

	public string Unicode { get; }

	/// <summary>
	/// Specifies the unicode value of a font awesome icon.
	/// </summary>
	public IconAttribute(string unicode) => Unicode = unicode;
}
