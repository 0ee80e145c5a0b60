namespace SeldeVan.Installer.HelperClasses
{
    using log4net;
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;
    using System.ServiceProcess;

    public static class APCIunreg
    {
        private static readonly ILog Log =
            LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private const string ServiceName = "SeldeVan.CLUP.Agent.Host.exe";
        private static readonly TimeSpan TimeoutSpan = new TimeSpan(0, 2, 0);

        public static int CLUPUnregisterAPCI(string Id)
        {
            int res = -1;
            try
            {
                string server = Id;
                string programFilesX86 = ProgramFilesx86();
                string CLUPPath = @"\Client Update\Agent\";
                string CLUPExe = "CLUPRegistration.exe";

                /*------ BEGIN CLUP PARAMETERS ------*/
                string appname = @"Diagnostic Communication Database 000.009"; //Must match CLUP database PG name
                string appgrp = @"TechTool";                                   //Must match CLUP database APP_GROUP name
                string CLUPargs = @"--APP_OLD=""" + appname + @""" --EMBLAID=""" + server.Replace("#", "").Replace("\"", "") + @""" --APP_GROUP=""" + appgrp + @"""";
                /*------ END PARAMETERS ------*/

                if (File.Exists(programFilesX86 + CLUPPath + CLUPExe))
                {
                    res = StartProcess(programFilesX86 + CLUPPath + CLUPExe, CLUPargs, true, true);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return res;
        }

        public static int CLUPUnregisterAPCIDev(string Id)
        {
            int res = -1;
            try
            {
                string server = Id;
                string programFilesX86 = ProgramFilesx86();
                string CLUPPath = @"\Client Update\Agent\";
                string CLUPExe = "CLUPRegistration.exe";

                /*------ BEGIN CLUP PARAMETERS ------*/
                string appname = @"Diagnostic Communication Database (M) 000.009"; //Must match CLUP database PG name
                string appgrp = @"TechTool";                                   //Must match CLUP database APP_GROUP name
                string CLUPargs = @"--APP_OLD=""" + appname + @""" --EMBLAID=""" + server.Replace("#", "").Replace("\"", "") + @""" --APP_GROUP=""" + appgrp + @"""";
                /*------ END PARAMETERS ------*/

                if (File.Exists(programFilesX86 + CLUPPath + CLUPExe))
                {
                    res = StartProcess(programFilesX86 + CLUPPath + CLUPExe, CLUPargs, true, true);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            return res;
        }

        /// <summary>
        /// Checks if the CLUP Service is running.
        /// </summary>
        /// <returns>True, if the CLUP Service is running.</returns>
        public static bool IsRunning()
        {
            return GetStatus(ServiceName) == ServiceControllerStatus.Running;
        }

        /// <summary>
        /// Start the CLUP Service
        /// </summary>
        public static void StartCLUP()
        {
            try
            {
                Start(ServiceName, TimeoutSpan);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return;
            }
        }

        /// <summary>
        /// Stop the CLUP Service
        /// </summary>
        public static void StopCLUP()
        {
            try
            {
                Stop(ServiceName, TimeoutSpan);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return;
            }
        }

        private static void Start(string serviceName, TimeSpan timeoutSpan)
        {
            using (var controller = new ServiceController(serviceName))
            {
                try
                {
                    controller.Start();
                    controller.WaitForStatus(ServiceControllerStatus.Running, timeoutSpan);
                }
                catch (InvalidOperationException ex)
                {
                    Log.Error(ex);
                    return;
                }
            }
        }

        private static void Stop(string serviceName, TimeSpan timeoutSpan)
        {
            using (var controller = new ServiceController(serviceName))
            {
                try
                {
                    if (controller.Status == ServiceControllerStatus.Running || controller.Status == ServiceControllerStatus.StartPending)
                    {
                        controller.Stop();
                        controller.WaitForStatus(ServiceControllerStatus.Stopped, timeoutSpan);
                        while (controller.Status != ServiceControllerStatus.Stopped)
                            controller.Refresh();
                    }
                }
                catch (InvalidOperationException ex)
                {
                    Log.Error(ex);
                    return;
                }
            }
        }

        private static ServiceControllerStatus GetStatus(string serviceName)
        {
            using (var controller = new ServiceController(serviceName))
            {
                try
                {
                    return controller.Status;
                }
                catch (InvalidOperationException ex)
                {
                    Log.Error(ex);
                    return ServiceControllerStatus.Stopped;
                }
            }
        }

        private static int StartProcess(string fileName, string arguments, bool waitForExit, bool hidden)
        {
            using (Process p = new Process())
            {
                p.StartInfo.FileName = fileName;
                if (!string.IsNullOrEmpty(arguments))
                {
                    p.StartInfo.Arguments = arguments;
                }

                if (hidden)
                {
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                }

                p.Start();

                if (waitForExit)
                {
                    p.WaitForExit();
                    return p.ExitCode;
                }
                else
                {
                    return 0;
                }
            }
        }

        private static string ProgramFilesx86()
        {
            if (8 == IntPtr.Size
                || (!String.IsNullOrEmpty(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432"))))
            {
                return Environment.GetEnvironmentVariable("ProgramFiles(x86)");
            }
            return Environment.GetEnvironmentVariable("ProgramFiles");
        }
    }
}
