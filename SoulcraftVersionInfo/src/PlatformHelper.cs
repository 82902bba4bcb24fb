/*
 * Builds a table with one PlatformData per Platform value, once per process, and hands out its
 * entries. The static constructor first fills the array in CreatePlatformDatas, with each slot
 * indexed by its enum value cast to int. It then picks the current entry through
 * DetermineCurrentPlatform; this order is required because the array is null until
 * CreatePlatformDatas runs. GetPlatform() returns the cached current entry and
 * GetPlatform(Platform) returns any entry, and both hand out the same shared objects. Callers
 * outside this assembly cannot change those objects because PlatformData's setters are internal.
 */
namespace SoulcraftVersionInfo
{
	public static class PlatformHelper
	{
		/// <summary>
		/// Set once in the static constructor and never reassigned, so every GetPlatform() call
		/// returns the same object.
		/// </summary>
		static PlatformData   currentPlatformData;
		/// <summary>
		/// Indexed by (int)Platform; its length is (int)Platform.Last, which is 19, so valid
		/// indices are 0 to 18.
		/// </summary>
		static PlatformData[] platformDatas = null;

 		/// <summary>
 		/// The runtime runs this once, before the first use of any member; if it throws, every
 		/// later use of the class fails with TypeInitializationException.
 		/// </summary>
 		static PlatformHelper()
		{
			// Must come before the lookup below: until it runs the array is null and indexing it
			// would throw NullReferenceException.
			CreatePlatformDatas();
			// The chosen value is used directly as the array index, so the current entry is
			// whatever object sits in that slot.
			currentPlatformData = platformDatas[(int)DetermineCurrentPlatform()];
		}

		static Platform DetermineCurrentPlatform()
		{
			// A constant, so the current platform is fixed here rather than read from the device;
			// GetPlatform() therefore yields the entry whose Platform and MainPlatform are both
			// Android.
			return Platform.Android;
		}

		/// <summary>
		/// No lookup happens here; the entry was chosen once in the static constructor.
		/// </summary>
		public static PlatformData GetPlatform()
		{
			return currentPlatformData;
		}

		/// <summary>
		/// Casts the value to int and indexes the array. Platform.Last or any value outside 0 to 18
		/// throws IndexOutOfRangeException. AndroidS3 gets no entry in CreatePlatformDatas, so it
		/// returns null.
		/// </summary>
		public static PlatformData GetPlatform( Platform platform )
		{
			return platformDatas[(int)platform];
		}

		/// <summary>
		/// Allocates one null slot per value before Last, then assigns entries one by one. Each
		/// assignment names its own index, so their order here does not matter. Every assigned
		/// entry's Platform equals its slot's enum value, and MainPlatform names the family it is
		/// grouped under.
		/// </summary>
		static void CreatePlatformDatas()
		{
			 platformDatas = new PlatformData[(int)Platform.Last];
			 {
				// Slot 0 is what default(Platform) maps to, so an unset Platform variable still
				// finds a non-null entry.
				platformDatas[(int)Platform.Undefined] = new PlatformData() {
						Platform                       = Platform.Undefined,
						MainPlatform                   = Platform.Undefined,
						IsPaid                         = false,
						HasInclusiveGoldCard           = false, 
						PaidInclusiveGoldPackageIndex  = 0,
						PaidInclusiveGoldTableName     = "",
						PackageName                    = "undefinedpackage",
						StorePublicKey                 = "",
						ExpansionMainVersion           = "",
						ExpansionPatchVersion          = "",
						ExpansionMainFileSizeBytes     = 0,
						ExpansionPatchFileSizeBytes    = 0,
			 			VersionCode                    = "",
				};
				// Free Android variant with the same PackageName and StorePublicKey string as the
				// AndroidTHD entry, so neither value alone tells those two apart. It has a main
				// expansion file and no patch, so the patch size is 0.
				platformDatas[(int)Platform.AndroidLava] = new PlatformData() {
						Platform                       = Platform.AndroidLava,
						MainPlatform                   = Platform.Android,
						IsPaid                         = false,
						HasInclusiveGoldCard           = false, 
						PaidInclusiveGoldPackageIndex  = 0,
						PaidInclusiveGoldTableName     = "",
						PackageName                    = "de.welvofen.soulcraft",
						StorePublicKey                 = "MIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEAzNP8gE8xs/ldGZ6rzKqHUt7gG6X0DliBNlDaEfaSO6SIP/BMLOHozuVltlXeb6oIQOdZ4RHGzdFMrJ5nz9/QDy6XDdVY796kpPy/NC06LVUOELFLiDhqNA2TiOWGkmDgyVKerBId21G6GOhf1mJX94QV41Xl+GSmB18U5lzBmfloh65XDtttWS2C9qdxQIQct+M6KJ4aa6o5WFpw8LAjD2Z+FX9mCQjbPSET12rBqa4X6Zzx+LXHmgF0KbCjdQML4xNq56QgXlmi1ntDNH+YbJRQR1Tl++fLScEPGiJRMO6CheKvYcgbITotiGdA4RlFw9MB2A9CEdgrikh4CBoPdwIDAQAB",
						ExpansionMainVersion           = "207200039",
						ExpansionPatchVersion          = "",
						ExpansionMainFileSizeBytes     = 229181533,
						ExpansionPatchFileSizeBytes    = 0,
			 			VersionCode                    = "207200041",
				};
				// Paid variant: IsPaid and HasInclusiveGoldCard are both true, with package index
				// 1 and its own gold table name. Its expansion values match the AndroidLava entry
				// rather than the free AndroidTHD entry.
				platformDatas[(int)Platform.AndroidTHDPaid] = new PlatformData() {
						Platform                       = Platform.AndroidTHDPaid,
						MainPlatform                   = Platform.Android,
						IsPaid                         = true,
						HasInclusiveGoldCard           = true, 
						PaidInclusiveGoldPackageIndex  = 1,
						PaidInclusiveGoldTableName     = "paidgoldandroidthd",
						PackageName                    = "de.welvofen.soulcraftpaid",
						StorePublicKey                 = "FILL-ME",
						ExpansionMainVersion           = "207200039",
						ExpansionPatchVersion          = "",
						ExpansionMainFileSizeBytes     = 229181533,
						ExpansionPatchFileSizeBytes    = 0,
			 			VersionCode                    = "207200041",
				};
				// One of two entries with a patch expansion file, and its patch version equals its
				// VersionCode; total expansion size is 251981449 + 5422246 = 257403695 bytes.
				platformDatas[(int)Platform.AndroidTHD] = new PlatformData() {
						Platform                       = Platform.AndroidTHD,
						MainPlatform                   = Platform.Android,
						IsPaid                         = false,
						HasInclusiveGoldCard           = false, 
						PaidInclusiveGoldPackageIndex  = 0,
						PaidInclusiveGoldTableName     = "",
						PackageName                    = "de.welvofen.soulcraft",
						StorePublicKey                 = "MIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEAzNP8gE8xs/ldGZ6rzKqHUt7gG6X0DliBNlDaEfaSO6SIP/BMLOHozuVltlXeb6oIQOdZ4RHGzdFMrJ5nz9/QDy6XDdVY796kpPy/NC06LVUOELFLiDhqNA2TiOWGkmDgyVKerBId21G6GOhf1mJX94QV41Xl+GSmB18U5lzBmfloh65XDtttWS2C9qdxQIQct+M6KJ4aa6o5WFpw8LAjD2Z+FX9mCQjbPSET12rBqa4X6Zzx+LXHmgF0KbCjdQML4xNq56QgXlmi1ntDNH+YbJRQR1Tl++fLScEPGiJRMO6CheKvYcgbITotiGdA4RlFw9MB2A9CEdgrikh4CBoPdwIDAQAB",
						ExpansionMainVersion           = "207200099",
						ExpansionPatchVersion          = "207200101",
						ExpansionMainFileSizeBytes     = 251981449,
						ExpansionPatchFileSizeBytes    = 5422246,
			 			VersionCode                    = "207200101",
				};
				// Shares its expansion version, file size, VersionCode and StorePublicKey with the
				// AndroidWTA entry.
				platformDatas[(int)Platform.AndroidWT] = new PlatformData() {
						Platform                       = Platform.AndroidWT,
						MainPlatform                   = Platform.Android,
						IsPaid                         = false,
						HasInclusiveGoldCard           = false, 
						PaidInclusiveGoldPackageIndex  = 0,
						PaidInclusiveGoldTableName     = "",
						PackageName                    = "de.welvofen.soulcraftWT",
						StorePublicKey                 = "",
						ExpansionMainVersion           = "207200042",
						ExpansionPatchVersion          = "",
						ExpansionMainFileSizeBytes     = 230960456,
						ExpansionPatchFileSizeBytes    = 0,
			 			VersionCode                    = "207200042",
				};
				// Differs from the AndroidWT entry only in Platform and PackageName.
				platformDatas[(int)Platform.AndroidWTA] = new PlatformData() {
						Platform                       = Platform.AndroidWTA,
						MainPlatform                   = Platform.Android,
						IsPaid                         = false,
						HasInclusiveGoldCard           = false, 
						PaidInclusiveGoldPackageIndex  = 0,
						PaidInclusiveGoldTableName     = "",
						PackageName                    = "de.welvofen.soulcraftWTA",
						StorePublicKey                 = "",
						ExpansionMainVersion           = "207200042",
						ExpansionPatchVersion          = "",
						ExpansionMainFileSizeBytes     = 230960456,
						ExpansionPatchFileSizeBytes    = 0,
			 			VersionCode                    = "207200042",
				};
				// Paid variant with its own StorePublicKey and gold table. Its main expansion
				// size, 225425774 bytes, equals the AndroidPaid entry's, while its version values
				// match AndroidLava's.
				platformDatas[(int)Platform.AndroidSony] = new PlatformData() {
						Platform                       = Platform.AndroidSony,
						MainPlatform                   = Platform.Android,
						IsPaid                         = true,
						HasInclusiveGoldCard           = true, 
						PaidInclusiveGoldPackageIndex  = 1,
						PaidInclusiveGoldTableName     = "paidgoldandroidsony",
						PackageName                    = "de.welvofen.soulcraftsonynew",
						StorePublicKey                 = "MIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEAzs1gbG1WwOq+JW8gvjr7/1daI1/JXpxSUSSOUqZymSLBYoYhI/TV91SozKfJ948NON4+RcsyLu2/fNy0embQq3ONVmOKtbZfWmPO2+lvtjb42ch5JpbD85KPFYEg1KhLtBKPaA/1IYEEsvwWo9WQujh4+v0CpKrUrOWl9jvh/cJALsihmSNAGl2bczACLtX2BNCHAJO4rh/pbkyBuDdWMpVUNJmllNpFIMjN7bdyecAnm1ZxThBBwFGRUyShEUiwXbPEujKm2OdEbUbEARhpBVoa6l/xlTXlK2X4nDT69/I1HbLogK2z3XcQwy+7FBIHKt9ovlRCjp/nNqI9Bi84TwIDAQAB",
						ExpansionMainVersion           = "207200039",
						ExpansionPatchVersion          = "",
						ExpansionMainFileSizeBytes     = 225425774,
						ExpansionPatchFileSizeBytes    = 0,
			 			VersionCode                    = "207200041",
				};
				// Paid entry of the Android family: index 1 and a gold table name go with
				// HasInclusiveGoldCard true, and its StorePublicKey differs from the free Android
				// entries' key.
				platformDatas[(int)Platform.AndroidPaid] = new PlatformData() {
						Platform                       = Platform.AndroidPaid,
						MainPlatform                   = Platform.Android,
						IsPaid                         = true,
						HasInclusiveGoldCard           = true, 
						PaidInclusiveGoldPackageIndex  = 1,
						PaidInclusiveGoldTableName     = "paidgoldandroid",
						PackageName                    = "de.welvofen.soulcraftdefaultpaid",
						StorePublicKey                 = "MIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEAoYvUZWd7Y+x3neIfhA9+DXlfzh3Xw2wn2+jeSU5KoP1VoT1JRS+wmcBzMukCryMIuLR/SqjRjFgrG3cnRTltsYdbyy4tRc5E1S4zex+QpEUPp5/xOvGzmZFz/E+F7zsGlCbVspMExlKgUI3f133zSlfakIufmmEP4ki0+jwun6OMaB5l28AvEclqR27aOYnE2s04FlnjfoojfQndJbahir7EswlnSqj2tjRGMAxWmLTtxj8SEd4EF1LaNbH6QfzsNACZb9hZXAKKTk4CLkenbaqcshVVjKGVEbs+Ik3X2ne7VBQ9tVZ4OWnAlQ9AJMAvAOc0kmxja+oNGDPm17B3zwIDAQAB",
						ExpansionMainVersion           = "207200039",
						ExpansionPatchVersion          = "",
						ExpansionMainFileSizeBytes     = 225425774,
						ExpansionPatchFileSizeBytes    = 0,
			 			VersionCode                    = "207200041",
				};
				// The entry GetPlatform() returns. It has main and patch expansion files totalling
				// 255245775 + 9609062 = 264854837 bytes, and its patch version equals its
				// VersionCode.
				platformDatas[(int)Platform.Android] = new PlatformData() {
						Platform                       = Platform.Android,
						MainPlatform                   = Platform.Android,
						IsPaid                         = false,
						HasInclusiveGoldCard           = false, 
						PaidInclusiveGoldPackageIndex  = 0,
						PaidInclusiveGoldTableName     = "",
						PackageName                    = "de.welvofen.soulcraftdefault",
						StorePublicKey                 = "MIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEAzNP8gE8xs/ldGZ6rzKqHUt7gG6X0DliBNlDaEfaSO6SIP/BMLOHozuVltlXeb6oIQOdZ4RHGzdFMrJ5nz9/QDy6XDdVY796kpPy/NC06LVUOELFLiDhqNA2TiOWGkmDgyVKerBId21G6GOhf1mJX94QV41Xl+GSmB18U5lzBmfloh65XDtttWS2C9qdxQIQct+M6KJ4aa6o5WFpw8LAjD2Z+FX9mCQjbPSET12rBqa4X6Zzx+LXHmgF0KbCjdQML4xNq56QgXlmi1ntDNH+YbJRQR1Tl++fLScEPGiJRMO6CheKvYcgbITotiGdA4RlFw9MB2A9CEdgrikh4CBoPdwIDAQAB",
						ExpansionMainVersion           = "207200076",
						ExpansionPatchVersion          = "207200078",
						ExpansionMainFileSizeBytes     = 255245775,
						ExpansionPatchFileSizeBytes    = 9609062,
			 			VersionCode                    = "207200078",
				};
				// Unlike the Android variants, this entry is its own MainPlatform, so grouping
				// entries by MainPlatform == Android leaves it out even though it carries
				// expansion-file values.
				platformDatas[(int)Platform.Amazon] = new PlatformData() {
						Platform                       = Platform.Amazon,
						MainPlatform                   = Platform.Amazon,
						IsPaid                         = false,
						HasInclusiveGoldCard           = false, 
						PaidInclusiveGoldPackageIndex  = 0,
						PaidInclusiveGoldTableName     = "",
						PackageName                    = "de.welvofen.soulcraftkindle",
						StorePublicKey                 = "",
						ExpansionMainVersion           = "207200043",
						ExpansionPatchVersion          = "",
						ExpansionMainFileSizeBytes     = 225459898,
						ExpansionPatchFileSizeBytes    = 0,
			 			VersionCode                    = "207200043",
				};
				// IsPaid and index 1 are set, but HasInclusiveGoldCard is false and the table name
				// is empty, so IsPaid or the index alone does not imply a gold table.
				platformDatas[(int)Platform.iOSPaid] = new PlatformData() {
						Platform                       = Platform.iOSPaid,
						MainPlatform                   = Platform.iOS,
						IsPaid                         = true,
						HasInclusiveGoldCard           = false, 
						PaidInclusiveGoldPackageIndex  = 1,
						PaidInclusiveGoldTableName     = "",
						PackageName                    = "de.welvofen.SoulCraft",
						StorePublicKey                 = "",
						ExpansionMainVersion           = "",
						ExpansionPatchVersion          = "",
						ExpansionMainFileSizeBytes     = 0,
						ExpansionPatchFileSizeBytes    = 0,
			 			VersionCode                    = "",
				};
				// MainPlatform of iOSPaid; like the other iOS, Metro and Windows entries, it has
				// no expansion versions and zero file sizes.
				platformDatas[(int)Platform.iOS] = new PlatformData() {
						Platform                       = Platform.iOS,
						MainPlatform                   = Platform.iOS,
						IsPaid                         = false,
						HasInclusiveGoldCard           = false, 
						PaidInclusiveGoldPackageIndex  = 0,
						PaidInclusiveGoldTableName     = "",
						PackageName                    = "de.welvofen.soulcraftfree",
						StorePublicKey                 = "",
						ExpansionMainVersion           = "",
						ExpansionPatchVersion          = "",
						ExpansionMainFileSizeBytes     = 0,
						ExpansionPatchFileSizeBytes    = 0,
			 			VersionCode                    = "",
				};
				// Paid variant grouped under Metro, with the gold card enabled and its own table
				// name.
				platformDatas[(int)Platform.MetroHP] = new PlatformData() {
						Platform                       = Platform.MetroHP,
						MainPlatform                   = Platform.Metro,
						IsPaid                         = true,
						HasInclusiveGoldCard           = true, 
						PaidInclusiveGoldPackageIndex  = 1,
						PaidInclusiveGoldTableName     = "paidgoldmetrohp",
						PackageName                    = "C9777148.SoulCraftHP-ActionRPG",
						StorePublicKey                 = "",
						ExpansionMainVersion           = "",
						ExpansionPatchVersion          = "",
						ExpansionMainFileSizeBytes     = 0,
						ExpansionPatchFileSizeBytes    = 0,
			 			VersionCode                    = "",
				};
				// Second paid Metro-family entry with a gold table; its StorePublicKey and
				// expansion values are empty or 0.
				platformDatas[(int)Platform.MetroPaid] = new PlatformData() {
						Platform                       = Platform.MetroPaid,
						MainPlatform                   = Platform.Metro,
						IsPaid                         = true,
						HasInclusiveGoldCard           = true, 
						PaidInclusiveGoldPackageIndex  = 1,
						PaidInclusiveGoldTableName     = "paidgoldmetro",
						PackageName                    = "TODO-CHANGE-AFTER-CREATED",
						StorePublicKey                 = "",
						ExpansionMainVersion           = "",
						ExpansionPatchVersion          = "",
						ExpansionMainFileSizeBytes     = 0,
						ExpansionPatchFileSizeBytes    = 0,
			 			VersionCode                    = "",
				};
				// MainPlatform of four other entries: MetroHP, MetroPaid, WP8Paid and WP8.
				platformDatas[(int)Platform.Metro] = new PlatformData() {
						Platform                       = Platform.Metro,
						MainPlatform                   = Platform.Metro,
						IsPaid                         = false,
						HasInclusiveGoldCard           = false, 
						PaidInclusiveGoldPackageIndex  = 0,
						PaidInclusiveGoldTableName     = "",
						PackageName                    = "WelvoFenGmbH.SoulCraft",
						StorePublicKey                 = "",
						ExpansionMainVersion           = "",
						ExpansionPatchVersion          = "",
						ExpansionMainFileSizeBytes     = 0,
						ExpansionPatchFileSizeBytes    = 0,
			 			VersionCode                    = "",
				};
				// Grouped under Metro rather than under a WP8 value. Like iOSPaid, it is paid
				// without a gold card, and it shares its PackageName with the WP8 entry.
				platformDatas[(int)Platform.WP8Paid] = new PlatformData() {
						Platform                       = Platform.WP8Paid,
						MainPlatform                   = Platform.Metro,
						IsPaid                         = true,
						HasInclusiveGoldCard           = false, 
						PaidInclusiveGoldPackageIndex  = 1,
						PaidInclusiveGoldTableName     = "",
						PackageName                    = "TODO-CHANGE-AFTER-SOMETHING-FOUND",
						StorePublicKey                 = "",
						ExpansionMainVersion           = "",
						ExpansionPatchVersion          = "",
						ExpansionMainFileSizeBytes     = 0,
						ExpansionPatchFileSizeBytes    = 0,
			 			VersionCode                    = "",
				};
				// Free counterpart of WP8Paid, also grouped under Metro.
				platformDatas[(int)Platform.WP8] = new PlatformData() {
						Platform                       = Platform.WP8,
						MainPlatform                   = Platform.Metro,
						IsPaid                         = false,
						HasInclusiveGoldCard           = false, 
						PaidInclusiveGoldPackageIndex  = 0,
						PaidInclusiveGoldTableName     = "",
						PackageName                    = "TODO-CHANGE-AFTER-SOMETHING-FOUND",
						StorePublicKey                 = "",
						ExpansionMainVersion           = "",
						ExpansionPatchVersion          = "",
						ExpansionMainFileSizeBytes     = 0,
						ExpansionPatchFileSizeBytes    = 0,
			 			VersionCode                    = "",
				};
				// Final assignment; Windows is its own MainPlatform, and after this only the
				// AndroidS3 slot remains null.
				platformDatas[(int)Platform.Windows] = new PlatformData() {
						Platform                       = Platform.Windows,
						MainPlatform                   = Platform.Windows,
						IsPaid                         = false,
						HasInclusiveGoldCard           = false, 
						PaidInclusiveGoldPackageIndex  = 0,
						PaidInclusiveGoldTableName     = "",
						PackageName                    = "Soulcraft.exe",
						StorePublicKey                 = "",
						ExpansionMainVersion           = "",
						ExpansionPatchVersion          = "",
						ExpansionMainFileSizeBytes     = 0,
						ExpansionPatchFileSizeBytes    = 0,
			 			VersionCode                    = "",
				};
             }
		}
	}
}
