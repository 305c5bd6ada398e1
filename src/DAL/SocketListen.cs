/*
 * Runs a TCP server that accepts terminal connections, keeps one socket per registered phone
 * number and sends text messages to chosen phones. BtnBeginListen binds the socket and starts a
 * background accept thread. WatchConnecting starts one background RecMsg thread per accepted
 * client, and RecMsg maps the phone in each 'R' message to that client's socket. The shared dict
 * of phone to socket is locked on every read and write, and SendMessage and BtnSendMsgToAll look
 * sockets up there. Disconnects and receive errors mark the phone offline through
 * UpdateTerminalStatus, and StartListen checks Flage so listening starts once until btnEndListen
 * clears it.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace EVRIRIX.DAL
{
    public static class SocketListen
    {
        private static Thread threadWatch = null; //负责监听客户端连接请求的线程
        private static Socket socketWatch = null;
        /// <summary>
        /// Set after listening starts and cleared by btnEndListen; both StartListen overloads
        /// return early while it is true.
        /// </summary>
        private static bool Flage = false; //标记变量，判断是否已开始监听
        /// <summary>
        /// Maps an 11-character phone string to the latest socket that registered with it; every
        /// access below goes through lock (dict).
        /// </summary>
        private static Dictionary<string, Socket> dict = new Dictionary<string, Socket>();
        private static Dictionary<string, Thread> dictThread = new Dictionary<string, Thread>();
        [ThreadStatic] //每个接收线程各自保存收到的信息
        public static string strMsgRec = "";


        /// <summary>
        /// 开始监听
        /// </summary>
        public static void BtnBeginListen()
        {
            BtnBeginListen(SqlHelper.IP, SqlHelper.Port);
        }

        /// <summary>
        /// 在指定的IP和端口上开始监听
        /// </summary>
        public static void BtnBeginListen(string ipStr, int port)
        {
            socketWatch = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            //将要监听的IP和端口号绑定在网络节点point
            IPAddress address = IPAddress.Parse(ipStr);
            IPEndPoint point = new IPEndPoint(address, port);

            //把负责通讯的Socket绑定到特定的网络节点point上，这样就可以监督该节点的活动了

            socketWatch.Bind(point);
            // Allows a backlog of up to 10 pending connections before Accept takes them.
            socketWatch.Listen(10);


            threadWatch = new Thread(WatchConnecting);
            // Background threads do not keep the process alive when it shuts down.
            threadWatch.IsBackground = true;
            threadWatch.Start();


            // Flage is set only after Bind and Listen succeed, so a failed bind throws before this
            // line and StartListen can try again later.
            Flage = true; //已开始监听
        }

        /// <summary>
        /// 监听线程是否要监听客户端的连接
        /// </summary>
        private static void WatchConnecting()
        {
            while (true) //持续不断监听客户端的连接请求
            {
                try
                {
                    // Accept blocks until a client connects; any exception from accepting or
                    // starting the thread is swallowed and the loop waits for the next client.
                    Socket socketClient = socketWatch.Accept();

                    var threadRecMsg = new Thread(RecMsg);
                    threadRecMsg.IsBackground = true;
                    //将监听者对象 -- 传递到新启动的线程中
                    threadRecMsg.Start(socketClient);
                }
                catch (Exception ee)
                {
                }
            }
        }

        /// <summary>
        /// 接受客户端发来的信息
        /// </summary>
        /// <param name="socketClientPara"></param>
        private static void RecMsg(object socketClientPara)
        {
            Socket socketServer = socketClientPara as Socket; //服务器与客户端进行额外会话的那个socket对象
            // The remote endpoint is passed by ref to ReceiveFrom below.
            EndPoint point = socketServer.RemoteEndPoint;
            // Stays empty until a message is parsed, so a disconnect before any message passes an
            // empty phone to UpdateTerminalStatus and RemoveSocket.
            string phone = "";

            while (true)
            {

                //客户端连接成功后，服务器接受客户端发送的信息
                byte[] buffer = new byte[1024 * 1024];

                //设置连接超时时间 7分钟
                socketServer.ReceiveTimeout = 7 * 60 * 1000;


                // If no data arrives within the 420000 ms timeout set above, ReceiveFrom throws a
                // SocketException, which is handled below as a disconnect.
                int number = -1;
                try
                {
                    number = socketServer.ReceiveFrom(buffer, ref point); //实际接收到的有效字节数
                    // Zero bytes means the client closed the connection, so the phone is marked
                    // offline, its entry is removed and this thread ends.
                    if (number == 0)
                    {
                        UpdateTerminalStatus(phone, "离线");
                        RemoveSocket(phone, socketServer);
                        break;
                    }
                    strMsgRec = Encoding.UTF8.GetString(buffer, 0, number);

                    char function = strMsgRec[0];
                    // Fixed layout: character 0 is the function code and characters 2 to 12 are
                    // the phone, so "R 12345678901" gives 'R' and "12345678901". A message shorter
                    // than 13 characters throws here, and the general catch marks the previously
                    // parsed phone (or the empty one) offline without closing the socket.
                    phone = strMsgRec.Substring(2, 11);
                    //注册登入
                    if (function == 'R')
                    {
                        // A repeat registration for the same phone replaces the older socket in
                        // dict; the older socket is not closed here.
                        lock (dict)
                        if (!dict.ContainsKey(phone))
                        {
                            dict.Add(phone, socketServer);
                        }
                        else
                        {
                            dict[phone] = socketServer;
                        }
                        UpdateTerminalStatus(phone, "在线");
                    }
                }

                    //客户端连接超时
                catch (SocketException ex)
                {
                    // Covers the receive timeout and socket errors: the phone is marked offline,
                    // its entry removed, the socket closed, and the thread ends.
                    UpdateTerminalStatus(phone, "离线");
                    RemoveSocket(phone, socketServer);
                    break;
                }
                catch (Exception e)
                {
                    // Other errors, such as a malformed message, only mark the phone offline; the
                    // loop keeps reading from the same socket.
                    UpdateTerminalStatus(phone, "离线");
                }
            }
        }



        /// <summary>
        /// 开启监听
        /// </summary>
        public static void StartListen()
        {
            if (Flage) //如果已开始监听
            {
                return;
            }
            BtnBeginListen(); //开始监听
        }

        /// <summary>
        /// 在指定的IP和端口上开启监听
        /// </summary>
        public static void StartListen(string ip, int port)
        {
            if (Flage) //如果已开始监听
            {
                return;
            }
            BtnBeginListen(ip, port);
        }

        /// <summary>
        /// 连接断开后移除该手机的连接并关闭
        /// </summary>
        private static void RemoveSocket(string phone, Socket socketServer)
        {
            // Removes the entry only when it still points to this socket, so a newer registration
            // of the same phone from another connection survives this one closing.
            lock (dict)
            if (dict.ContainsKey(phone) && dict[phone] == socketServer)
            {
                dict.Remove(phone);
            }
            // Closes the socket whether or not it was registered.
            socketServer.Close();
        }

        /// <summary>
        /// 关闭监听
        /// </summary>
        public static void btnEndListen()
        {
            // Clearing Flage lets StartListen start listening again afterward.
            Flage = false;
            socketWatch.Close();
            threadWatch.Abort();
        }

        /// <summary>
        /// 更新终端状态
        /// </summary>
        /// <param name="phone"></param>
        /// <param name="status"></param>
        public static void UpdateTerminalStatus(string phone, string status)
        {
            BLL.TerminalBLL.UpdateTerminalStatusByPhone(phone, status);
        }

        /// <summary>
        /// 给指定手机发送消息
        /// </summary>
        /// <param name="list">手机列表</param>
        /// <param name="msg">消息内容，中文可以发送</param>
        /// <param name="sendTimes">发送次数</param>
        public static void SendMessage(List<string> list, string msg, string sendTimes)
        {
            string tname = "12345678"; //接收体名称
            // The payload is "D ", the eight-character tname, sendTimes and msg joined with no
            // separators; sendTimes "3" and msg "hi" give "D 123456783hi".
            string msgs = "D " + tname + sendTimes + msg;
            byte[] buffer = Encoding.GetEncoding("gb2312").GetBytes(msgs); //解决汉字变为乱码问题
            lock (dict)
            for (int i = 0; i < list.Count; i++)
            {
                // Phones with no registered socket are skipped silently; a Send that throws stops
                // the loop and passes the exception to the caller.
                if (dict.ContainsKey(list[i]))
                {
                    dict[list[i]].Send(buffer);
                }
            }
        }

        /// <summary>
        /// 给手机列表发送消息，并把每个手机的发送记录写入历史信息表
        /// </summary>
        /// <param name="phones">手机列表</param>
        /// <param name="userName">发送人</param>
        /// <param name="message">消息内容</param>
        /// <param name="sendTimes">发送次数</param>
        /// <param name="ranklevel">发送人级别</param>
        public static void BtnSendMsgToAll(List<string> phones, string userName, string message, string sendTimes, string ranklevel)
        {
            SendMessage(phones, message, sendTimes);
            foreach (string phone in phones)
            {
                string isSuccess;
                // Success is judged only by whether the phone has a registered socket after
                // SendMessage, not by the outcome of Send itself.
                lock (dict) isSuccess = dict.ContainsKey(phone) ? "成功" : "失败";
                // One history row is written per entry in phones, duplicates included.
                HistoryInforDAL.InsertDataMessage(phone, userName, message, isSuccess, ranklevel);
            }
        }
    }
}
