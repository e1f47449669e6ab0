using UnityEngine;
using System;

/// <summary>
/// Attribute flag given to a string variable declaration. This shows a button to browse for an asset in the editor.
/// When a user selects a file, the path of the asset is saved to that string variable.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class AssetPathAttribute : PropertyAttribute{

	public Type assetType;
	public bool requiredInResourcesFolder;

	/// <summary>
	/// Attribute given primarily to string variables declarations. It displays a button to browse for an asset path and saves it to the string.
	/// </summary>
	/// <param name="aAssetType">Asset type of file the user is to select. This is optional and can be left null.</param>
	/// <param name="isRequiredInResourcesFolder">Whether or not the asset must be in the resources folder. A warning will be shown if it is not.</param>
	public AssetPathAttribute(Type aAssetType, bool isRequiredInResourcesFolder){
		assetType = aAssetType;
		requiredInResourcesFolder = isRequiredInResourcesFolder;
	}
}
