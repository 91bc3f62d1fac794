/*
 * Lets the Windows install tools register the service. The RunInstaller attribute marks this class
 * for them. InitializeComponent sets up an automatic-start service installer and a process
 * installer that runs under LocalSystem, and adds both to Installers.
 */
using System.ComponentModel;
using System.Configuration;
using System.Configuration.Install;
using System.Data.Common;
using System.ServiceProcess;

namespace SeldeNor.Office.Service
{
    [System.ComponentModel.RunInstaller(true)]
    public class ProjectInstaller : System.Configuration.Install.Installer
    {
        private IContainer components = null;
        private System.ServiceProcess.ServiceInstaller serviceInstaller;
        private System.ServiceProcess.ServiceProcessInstaller serviceProcessInstaller;

        public ProjectInstaller()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ServiceName here must stay equal to the ServiceName set in ServiceMain, or the installed
        /// service and the running service will disagree.
        /// </summary>
        private void InitializeComponent()
        {
            this.serviceInstaller = new System.ServiceProcess.ServiceInstaller();
            this.serviceProcessInstaller = new System.ServiceProcess.ServiceProcessInstaller();
            this.serviceInstaller.Description = "办公文件管理系统服务进程";
            this.serviceInstaller.DisplayName = "SeldeNor.Office.Service";
            this.serviceInstaller.ServiceName = "SeldeNor.Office.Service";
            this.serviceInstaller.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
            this.serviceProcessInstaller.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
            this.serviceProcessInstaller.Password = null;
            this.serviceProcessInstaller.Username = null;
            base.Installers.AddRange(new System.Configuration.Install.Installer[] { this.serviceInstaller, this.serviceProcessInstaller });
        }
    }
}
