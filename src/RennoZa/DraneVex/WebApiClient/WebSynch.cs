/*
 * Runs IWebRequest objects either each on a new thread or in FIFO order on one worker thread; the
 * queue and flags are static, so every instance shares that worker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace RennoZa.DraneVex.WebApiClient
{
    public class WebSynch
    {
        static protected bool threadStopFlag = false;
        static protected Queue<IWebRequest> queueI = new Queue<IWebRequest>();
        static protected bool mainIsExecuting = false;
        public WebSynch()
        {
        }
        public void addRequest(IWebRequest newWebData)
        {
            new Thread(delegate()
            {
                newWebData.processRequest();
            }) { Name = "THREAD_WEB_REQUEST_NORMAL:" + newWebData.ToString() }.Start();            
        }
        public void addRequestThreaded(IWebRequest newWebData)
        {
            // executeMain runs under the queue lock, so two enqueuing threads cannot both start a
            // worker.
            lock (queueI)
            {
                queueI.Enqueue(newWebData);
                executeMain();
            }
        }
        public void executeMain()
        {
            if (mainIsExecuting)
                return;
            mainIsExecuting = true;
            new Thread(mainThread) { Name = "THREAD_WEB_REQUEST_THREADED" }.Start();
        }
        public void requestThreadStop()
        {
            // Being static, this stops every instance's worker at its next loop check; nothing
            // here resets it.
            threadStopFlag = true;
        }
        public void mainThread()
        {
            while (!threadStopFlag)
            {
                if (queueI.Count > 0)
                {
                    IWebRequest wd;
                    lock (queueI)
                        wd = queueI.Dequeue();
                    wd.processRequest();
                }
                lock (queueI)
                    if (queueI.Count <= 0)
                    {
                        // Cleared under the lock, so a later enqueue starts a new worker.
                        mainIsExecuting = false;
                        return;
                    }
            }
            mainIsExecuting = false;
        }
    }
}
