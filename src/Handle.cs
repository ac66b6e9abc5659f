/// <summary>
/// Enum with no named members, so values come from casts or default.
/// </summary>
internal enum Handle
{
}
