using System.Windows.Forms;
namespace FileDownloader
{
   /// <summary>
   /// Selects how downloads reach the network: no proxy, the system default proxy, or an explicitly
   /// set one.
   /// </summary>
   public enum UseProxy1
   {
      /// <summary>
      /// 代理服务器为空
      /// </summary>
      NotUseProxy,
      /// <summary>
      /// 代理服务器为系统默认
      /// </summary>
      UseDefaultProxy,
      /// <summary>
      /// 代理服务器
      /// </summary>
      UseProxy
   }

}
