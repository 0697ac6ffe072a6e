/*
 * Enumerations shared by the licensing code: the license kind, the application edition, the
 * feature bits, the result codes and the license status. LicenseFactory writes several of them
 * into the license XML as integer text and reads them back by casting, so their numeric values
 * must stay stable.
 */
using System;

namespace QuadeRo {

	public enum LicType {
		LicDetails = 1,
		LicHistory = 2,
		LicOnline = 3
	}

	/// <summary>
	/// LicenseID compares the text before '#' in the AppType element with Pro's name. Any other
	/// text becomes Free.
	/// </summary>
	public enum enLicAppType {
		Pro = 1,
		Free = 2
	}

	/// <summary>
	/// Each member is a distinct power of two, so members combine with |. For example,
	/// LicenseFactory.GetFeatures ORs the active features: Compare and Report give 1 | 16 = 17.
	/// </summary>
	[Flags]
	public enum enLicFeaturs {
		None = 0,
		Compare = 1,
		Version = 2,
		MigrateData = 4,
		MigrateScheme = 8,
		Report = 16
	}

	public enum enLicRet {
		Ok = 0,
		Err = 1,
		Cancal = 2,
		ErrLicenseFormat = 3,
		XDayTrailLimit = 4,
		XDayPurchesLimit = 5,
		ClientIncrease = 6,
		ServerIncrease = 7,
		GuidNotMatch = 8,
		MacaddressNotMatch = 9,
		MacaddressNotmatchToMachin = 10,
		ServernameNotMatch = 11,
		ServernameNotmatchToMachin = 12,
		ExpiredTrail = 13,
		Expired = 14,
		Disabled = 15,
		PostInstall = 16,
		DateNotSyncronize = 17,
		BinaryFileExpired = 18,
		NotExistLicenseKey = 19,
		NotExistLicenseID = 20,
		DbNotEffect = 21,
		MaxClientLimit = 22,
		MaxCpuLimit = 23,
		MaxServerLimit = 24,
		AskAddServer = 25,
		AskAddCpu = 26,
		LoadPruchesToTrail = 27,
		LoadFreeLicense = 28,
		LoadProLicense = 29,
		LicAppMismatch = 30
	}

	public enum enLicStatus {
		Active = 0,
		FirstInstall = 1,
		Disabled = 2,
		Expired = 3
	}

	/// <summary>
	/// CreateTemplate stamps new templates with None, which is stored in lictype as "10".
	/// </summary>
	public enum enLicType {
		eval = 0,
		Purchas = 1,
		Free = 2,
		None = 10
	}

	public enum enSQlparam {
		ProductName = 0,
		ProductVersion = 1,
		Language = 2,
		Platform = 3,
		Comments = 4,
		CompanyName = 5,
		FileDescription = 6,
		FileVersion = 7,
		InternalName = 8,
		LegalCopyright = 9,
		LegalTrademarks = 10,
		OriginalFilename = 11,
		PrivateBuild = 12,
		SpecialBuild = 13,
		WindowsVersion = 14,
		ProcessorCount = 15,
		ProcessorActiveMask = 16,
		ProcessorType = 17,
		PhysicalMemory = 18,
		Product_ID = 19,
		ServerDate = 20,
		MacAddress = 21
	}
}
