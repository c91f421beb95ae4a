/*
 * Wraps the ASP.NET application cache in static helpers that store an item under a name for a
 * fixed absolute lifetime, read it back as a string or an object, remove it, or empty the whole
 * cache. Every method except CacheClear goes through HttpContext.Current.
 */
using System;
using System.Web;
using System.Collections;
namespace cms.BasicCode
{
 public class Cache
	{
	public Cache()
	{
	}

	public static void Insert(string strCacheName, object strValue, int iExpires,
   int priority)
	{
    // iExpires counts seconds, so 90 gives an absolute expiry 1.5 minutes from now.
    TimeSpan tmpTime=new TimeSpan(0,0,iExpires);
    System.Web.Caching.CacheItemPriority tmpPriority;
    // Lower numbers mean higher priority: 1 is never evicted and 6 goes first. Any other value,
    // including 0, falls back to Normal.
    switch(priority)
    {
      case 6: tmpPriority=System.Web.Caching.CacheItemPriority.Low;
      break;
      case 5: tmpPriority=System.Web.Caching.CacheItemPriority.BelowNormal;
      break;
      case 4: tmpPriority=System.Web.Caching.CacheItemPriority.Normal;
      break;
      case 3: tmpPriority=System.Web.Caching.CacheItemPriority.AboveNormal;
      break;
      case 2: tmpPriority=System.Web.Caching.CacheItemPriority.High;
      break;
      case 1: tmpPriority=System.Web.Caching.CacheItemPriority.NotRemovable;
      break;
      default:
      tmpPriority=System.Web.Caching.CacheItemPriority.Normal;
      break;
    }
    System.Web.HttpContext.Current.Cache.Insert(strCacheName, strValue,null,
    DateTime.Now.Add(tmpTime),
    System.Web.Caching.Cache.NoSlidingExpiration, tmpPriority, null);
	}

	public static string Get(string strCacheName)
	{
		if (System.Web.HttpContext.Current.Cache[strCacheName] == null) {
			return null;
		} else {
			// A value that is not a string comes back as its ToString text, so an int 5 returns
			// "5".
			return System.Web.HttpContext.Current.Cache[strCacheName].ToString();
		}
  }

  public static void Del(string strCacheName)
	{
		System.Web.HttpContext.Current.Cache.Remove(strCacheName);
  }

  public static object Geto(string strCacheName)
  {
        return System.Web.HttpContext.Current.Cache[strCacheName];
    }

  public static void CacheClear()
  {
    System.Web.Caching.Cache cache = System.Web.HttpRuntime.Cache;
    IDictionaryEnumerator CacheEnum = cache.GetEnumerator();
    // Keys are collected first and removed afterwards, so no removal happens while the cache is
    // being enumerated.
    ArrayList keys = new ArrayList();
    while (CacheEnum.MoveNext())
    {
      keys.Add(CacheEnum.Key);
    }
    foreach (string key in keys)
    {
      cache.Remove(key);
    }
  }
	}
}
