// Stand-in for UnityScript's Array.
namespace UnityScript.Lang;

/// <summary>
/// Empty, unlike UnityScript's Array.
/// </summary>
public class Array {}
