using System.Collections.Generic;

/// <summary>
/// One asset's record in an asset list.
/// </summary>
public class AssetConf
{
    public string md5;
}

/// <summary>
/// An asset list (the bundled, the local or the remote one), keyed by the asset's relative path.
/// </summary>
public class AssetConfProject
{
    public Dictionary<string, AssetConf> Assets = new Dictionary<string, AssetConf>();
    public string packageBodyURI;
    public string updateDesc;
}
