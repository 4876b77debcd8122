// Stand-in for the tools web service, a server that can't be had here: it hosts the program's own
// contract, ServiceReference1.Service1Soap, keeps reported clients in memory and answers the version
// and TG questions from softs.xml beside it. Start: mono Service1.exe [address]
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using System.Xml.Linq;
using TimeCloseComputer.ServiceReference1;

namespace Stubs
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class Service1 : Service1Soap
    {
        readonly string dataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "softs.xml");
        readonly DataTable clients = new DataTable("ClientInfo");

        public Service1()
        {
            foreach (string column in "hostName ip cpuID hardDiskID softwareName".Split(' '))
                clients.Columns.Add(column);
            clients.Columns.Add("versionNO", typeof(int));
            clients.Columns.Add("time", typeof(DateTime));
        }

        static void Main(string[] args)
        {
            string address = args.Length > 0 ? args[0] : "http://localhost:8080/Service1.asmx";
            ServiceHost host = new ServiceHost(new Service1());
            host.AddServiceEndpoint(typeof(Service1Soap), new BasicHttpBinding(), address);
            host.Open();
            Console.WriteLine("Service1 stand-in at " + address);
            Thread.Sleep(Timeout.Infinite);
        }

        static void Log(params object[] call)
        {
            Console.WriteLine(DateTime.Now + " " + string.Join(" ", call));
        }

        XElement Soft(string softName, [CallerMemberName] string call = "")
        {
            Log(call, softName);
            return XElement.Load(dataFile).Elements("soft").FirstOrDefault(s => (string)s.Attribute("name") == softName);
        }

        public void CollectionClientInfo(string hostName, string ip, string cpuID, string hardDiskID, string softwareName, int versionNO)
        {
            Log("CollectionClientInfo", hostName, ip, cpuID, hardDiskID, softwareName, versionNO);
            clients.Rows.Add(hostName, ip, cpuID, hardDiskID, softwareName, versionNO, DateTime.Now);
        }

        public string GetWebClientIp()
        {
            RemoteEndpointMessageProperty client = (RemoteEndpointMessageProperty)OperationContext.Current.IncomingMessageProperties[RemoteEndpointMessageProperty.Name];
            Log("GetWebClientIp", client.Address);
            return client.Address;
        }

        public string getVersionInfo(string softName)
        {
            XElement soft = Soft(softName);
            return soft == null ? "" : (string)soft.Attribute("version");
        }

        public string updateMessageAndAddress(string softName)
        {
            XElement soft = Soft(softName);
            return soft == null ? "" : (string)soft.Attribute("message");
        }

        public DataSet getCollectedData(DateTime dateStart, DateTime dateEnd)
        {
            Log("getCollectedData", dateStart, dateEnd);
            DataTable found = clients.Clone();
            foreach (DataRow row in clients.Rows)
                if ((DateTime)row["time"] >= dateStart && (DateTime)row["time"] <= dateEnd)
                    found.ImportRow(row);
            DataSet set = new DataSet();
            set.Tables.Add(found);
            return set;
        }

        public string isSoftTG(string softName)
        {
            XElement soft = Soft(softName);
            return soft == null ? "" : soft.Elements("tg").Any() ? "1" : "0";
        }

        public object[] softTGList(string softName)
        {
            XElement soft = Soft(softName);
            return soft == null ? new object[0] : soft.Elements("tg").Select(tg => (object)tg.Value).ToArray();
        }
    }
}
