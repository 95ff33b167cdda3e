using System;

/// <summary>
/// Attaches an explanatory comment to an int field set in the inspector.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class CommentIntAttribute : Attribute
{
	public readonly string comment;

	public CommentIntAttribute(string comment)
	{
		this.comment = comment;
	}
}
