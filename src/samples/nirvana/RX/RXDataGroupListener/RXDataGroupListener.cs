/*
 * Opens a session to the address given on the command line, turns its data group events into an Rx
 * stream that prints each message's id, and holds the session open until Enter is pressed. The
 * constructor does all of this, so constructing the listener blocks.
 */
using System;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using Nirvana;

namespace GarnoNia.Nirvana.Samples
{
 

   public class RXDataGroupListener 
   {
       private string url;
        public RXDataGroupListener(string rname)
        {
            url = rname;
            start();
       }
      
        void start()
        {
            using (Session session = new Session(url))
            {
                session.DataGroups.Enable = true;
                session.DataGroups.ToObservable()
                          .Select( e => e.Message)
                          .Subscribe(ProcessMessage);
                
                session.Initialize();
                
                // This blocks until a line is read. Leaving the using block afterwards disposes
                // the session.
                Console.ReadLine();
           
                Console.WriteLine("Exiting the application");
            }
        }


        
    

        public void ProcessMessage(Object m)
        {
           Console.WriteLine("Message :" + ((Message)m).Id) ;
        }

        static void Main(string[] args)
        {
           // With no command-line argument, args[0] throws IndexOutOfRangeException.
           RXDataGroupListener listener = new RXDataGroupListener(args[0]);
        }
    }

} 
