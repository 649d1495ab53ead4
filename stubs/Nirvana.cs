// Stand-in for the Nirvana client library: each line from the realm is one message id.
using System;
using System.IO;
using System.Net.Sockets;
using System.Reactive.Subjects;
using System.Threading.Tasks;

namespace Nirvana
{
    public class Session : TcpClient
    {
        private Uri uri;
        public DataGroups DataGroups = new DataGroups();

        public Session(string url)
        {
            uri = new Uri(url);
        }

        public void Initialize()
        {
            Connect(uri.Host, uri.Port);
            var reader = new StreamReader(GetStream());
            Task.Run(() =>
            {
                for (string id; (id = reader.ReadLine()) != null; )
                {
                    if (DataGroups.Enable)
                        DataGroups.Events.OnNext(new DataGroupEvent { Message = new Message { Id = id } });
                }
            });
        }
    }

    public class DataGroups
    {
        public bool Enable;
        public Subject<DataGroupEvent> Events = new Subject<DataGroupEvent>();

        public IObservable<DataGroupEvent> ToObservable()
        {
            return Events;
        }
    }

    public class DataGroupEvent
    {
        public Message Message;
    }

    public class Message
    {
        public string Id;
    }
}
