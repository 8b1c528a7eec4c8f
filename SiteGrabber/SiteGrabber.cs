/*
 * Declares a callback type that takes one string and returns nothing.
 */
using System.Windows.Forms;
namespace SiteGrabber
{
   public delegate void UrlUpdateDelegate(string sURLs);

}
