/*
 * Marks a field with the asset type it should reference and whether that asset must live in a
 * Resources folder.
 */
using UnityEngine;
using System;

namespace BELTEZA.Attributes {
	[AttributeUsage (AttributeTargets.Field)]
	public class AssetPathAttribute : PropertyAttribute {
		public Type assetType;
		public bool requiredInResourcesFolder;

		public AssetPathAttribute(Type aAssetType, bool isRequiredInResourcesFolder)
		{
			assetType = aAssetType;
			requiredInResourcesFolder = isRequiredInResourcesFolder;
		}
	}
}
