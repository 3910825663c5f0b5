/*
 * Checks a display root against a list of site names. IsInSites walks the list and skips null
 * entries. It converts any other non-string entry to a string through the Boo runtime, and it
 * returns true at the first entry IsInSite accepts; an empty list gives false. IsBanned asks
 * IsInSite about one fixed site.
 */
using Boo.Lang;
using Boo.Lang.Runtime;

[System.Serializable]
public class SiteLocking {
    public SiteLocking() {
    }

    public static bool IsInSites(DisplayObject root, UnityScript.Lang.Array sites) {
        for (int index = 0; index < sites.length; index++)
            if (!global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(
                    (object)sites[index],
                    (object)null
                ))
            {
                object site = sites[index];
                // Non-string entries go through RuntimeServices.Coerce before the cast to string.
                if (!(site is string))
                    site = RuntimeServices.Coerce(site, typeof(string));
                if (IsInSite(root, (string)site))
                    return true;
            }
        return false;
    }

    public static bool IsInSite(DisplayObject root, string site) {
        return false;
    }

    public static bool IsBanned(DisplayObject root) {
        return IsInSite(root, "arcadeprehacks.com");
    }
}
