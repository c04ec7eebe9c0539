// Stand-in for the fixatives web service: answers the app's requests from a JSON data file
// ({"criteria": [...], "fixatives": [...], "vendors": [...]}) over HTTP.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

public class FixativeService
{
    readonly JObject data;
    readonly HttpListener listener = new HttpListener();
    readonly string basePath;

    public FixativeService(string prefix, string dataFile)
    {
        data = JObject.Parse(File.ReadAllText(dataFile));
        basePath = new Uri(prefix).AbsolutePath;
        listener.Prefixes.Add(prefix);
        listener.Start();
        Task.Run(Serve);
    }

    public static void Main(string[] args)
    {
        string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:5080/api/Fixative/";
        new FixativeService(prefix, args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "fixatives.json"));
        Console.WriteLine("Serving " + prefix);
        Thread.Sleep(Timeout.Infinite);
    }

    async Task Serve()
    {
        while (true)
        {
            var context = await listener.GetContextAsync();
            string path = context.Request.Url.AbsolutePath.Substring(basePath.Length);
            JToken answer = context.Request.HttpMethod == "GET" ? Answer(path) : null;
            byte[] body = Encoding.UTF8.GetBytes(answer?.ToString() ?? "Not found");
            context.Response.StatusCode = answer == null ? 404 : 200;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(body);
            context.Response.Close();
        }
    }

    JToken Answer(string path)
    {
        var fixatives = data["fixatives"].Children<JObject>();
        if (path == "CheckSQLConnection")
            return new JObject { ["ID"] = 1, ["Type"] = "Success", ["Message"] = fixatives.Count() + " products" };
        if (path == "Criteria")
            return data["criteria"];
        if (path.StartsWith("Search/"))
            return new JArray(fixatives.Where(f => f["subCriteria"].Values<string>().Contains(path.Substring(7)))
                .Select(f => new JObject { ["productID"] = f["productID"], ["productName"] = f["productName"], ["productUse"] = f["productUse"] }));
        var product = fixatives.FirstOrDefault(f => (string)f["productID"] == path);
        if (product == null)
            return null;
        var sheet = (JObject)product.DeepClone();
        sheet.Remove("subCriteria");
        sheet["vendor"] = data["vendors"].FirstOrDefault(v => (int)v["vendorID"] == (int)product["vendorID"]) ?? JValue.CreateNull();
        return sheet;
    }
}
