/*
 * Runs a series of checks on Cache inside an ASP.NET application domain, with a current
 * HttpContext set first. Each Check call adds to a pass or fail count. The checks cover reading
 * stored and absent keys, getting an object back through Geto, Del removing one key while another
 * stays, CacheClear, and an entry vanishing after a sleep. The failure count decides the process
 * exit code.
 */
using System;
using System.IO;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using cms.BasicCode;

// Plays the web server's part: runs the checks inside an ASP.NET application domain, during a request.
public class CacheTest : MarshalByRefObject
{
	int iPassed, iFailed;

	/// <summary>
	/// Only failures are printed, by their check name; passes are just counted.
	/// </summary>
	void Check(string strCheck, bool bOk)
	{
		if (bOk)
		{
			iPassed++;
		}
		else
		{
			iFailed++;
			Console.WriteLine("FAIL " + strCheck);
		}
	}

	public int Run()
	{
		HttpContext.Current = new HttpContext(new SimpleWorkerRequest("", "", new StringWriter()));
		object objValue = new object();
		Cache.Insert("size", 17, 60, 3);
		Cache.Insert("obj", objValue, 60, 3);
		Check("Get", Cache.Get("size") == "17");
		Check("Get absent", Cache.Get("never") == null);
		Check("Geto", Cache.Geto("obj") == objValue);
		Cache.Del("size");
		Check("Del", Cache.Get("size") == null && Cache.Geto("obj") == objValue);
		Cache.Insert("kept", "x", 60, 1);
		Cache.CacheClear();
		Check("CacheClear", Cache.Get("kept") == null && Cache.Get("obj") == null);
		Cache.Insert("short", "x", 1, 4);
		// The check expects an entry inserted with 1 to be gone after this 1.5 s wait.
		Thread.Sleep(1500);
		Check("expiry", Cache.Get("short") == null);
		Console.WriteLine(iPassed + " passed, " + iFailed + " failed");
		return iFailed;
	}

	static int Main()
	{
		CacheTest host = (CacheTest)ApplicationHost.CreateApplicationHost(typeof(CacheTest), "/", Directory.GetCurrentDirectory());
		// Any nonzero failure count maps to exit code 1, so 3 failures still gives 1.
		return host.Run() == 0 ? 0 : 1;
	}
}
