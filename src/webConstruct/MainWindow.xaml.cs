/*
 * Hosts a WPF browser that loads web\index.html from the application folder and turns off its
 * script error dialogs on each navigation through reflection. It also exposes an OprateBasic
 * instance to page scripts, so they can show a message box or exit the process. Object2String
 * builds a JSON-like string from an object's public properties.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using System.Diagnostics;
using System.Data;
using System.Runtime.Serialization.Formatters.Binary;
using System.Reflection;
using System.Windows.Navigation;

namespace webConstruct
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            // Subscribed before Source is set, so the first navigation is also silenced.
            fangWebbrowser.Navigating += WebBrowserMain_Navigating;
            fangWebbrowser.Source = new Uri(AppDomain.CurrentDomain.BaseDirectory + @"web\index.html");

            // Page scripts reach these methods through window.external, which needs OprateBasic to
            // be ComVisible.
            fangWebbrowser.ObjectForScripting = new OprateBasic();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            
        }
        
        private void WebBrowserMain_Navigating(object sender, NavigatingCancelEventArgs e)
        {
            SetWebBrowserSilent(sender as WebBrowser, true);
        }

        private void SetWebBrowserSilent(WebBrowser webBrowser, bool silent)
        {
            // Reads the private ActiveX IWebBrowser2 wrapper; if the field or its object is
            // absent, nothing happens.
            var fld = typeof(WebBrowser).GetField("_axIWebBrowser2", BindingFlags.Instance | BindingFlags.NonPublic);
            if (fld != null)
            {
                var obj = fld.GetValue(webBrowser);
                // Setting Silent to true suppresses the control's script error dialogs.
                if (obj != null) obj.GetType().InvokeMember("Silent", BindingFlags.SetProperty, null, obj, new object[] { silent });
            }
        }
    }

    [ComVisible(true)]
    public class OprateBasic
    {
        public void ExitApp()
        {
            Environment.Exit(0);
            Process.GetCurrentProcess().Kill();
        }
        public void palymusic(String msg)
        {
            System.Windows.MessageBox.Show("WPF弹出框：" + msg);
        }
        
        /// <summary>
        /// Double quotes in names and values become single quotes, backslashes and control
        /// characters in values are escaped; a null property value throws. A
        /// trailing "fang": 1 entry closes the string, so no comma handling is needed.
        /// </summary>
        public static string Object2String(object obj)
        {

            string str = "{";
            PropertyInfo[] properties = obj.GetType().GetProperties();
            foreach (var property in properties)
            {


                var key = property.Name.Replace(@"""", "'");
                var value = property.GetValue(obj, null).ToString().Replace(@"\", @"\\").Replace(@"""", "'");
                value = System.Text.RegularExpressions.Regex.Replace(value, @"[\x00-\x1f]", m => @"\u" + ((int)m.Value[0]).ToString("x4"));
                str = str + @"""" + key + @""": """ + value + @""",";
            }

            str += @"""fang"": 1}";
            return str;
        }





    }
}
