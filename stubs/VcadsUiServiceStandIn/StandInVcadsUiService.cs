// Stand-in for the VCADS Pro UI service: VSS history, unprinted engine labels (printing one renders its label
// image and marks it printed) and job card export/import, all from and to the data file and work folder.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using Torronix.VCADSPro.VCUIService.Contract;
using Torronix.VCADSPro.VCUIService.Contract.DataContract;

namespace VcadsUiServiceStandIn
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public sealed class StandInVcadsUiService : IVcadsJobcardService, IVcadsSessionService, IVcadsEngineLabelService
    {
        public const int NotFoundCode = 404;
        public const int BadRequestCode = 400;

        private readonly string dataFile;
        private readonly string workFolder;
        private readonly XDocument data;

        public StandInVcadsUiService(string dataFile, string workFolder)
        {
            this.dataFile = dataFile;
            this.workFolder = workFolder;
            data = XDocument.Load(dataFile);
        }

        public GetVssHistoryResponse GetVssHistory(GetVssHistoryRequest request)
        {
            return new GetVssHistoryResponse
            {
                VssHistory = data.Root.Elements("Vss").Select(v => new VssHistoryItem { VssNumber = (long)v.Attribute("Number") }).ToList()
            };
        }

        public GetUnprintedEngineLabelsResponse GetUnprintedEngineLabels(GetUnprintedEngineLabelsRequest request)
        {
            return new GetUnprintedEngineLabelsResponse
            {
                EngineLabels = data.Root.Elements("EngineLabel")
                    .Where(l => !((bool?)l.Attribute("Printed") ?? false))
                    .Select(l => new EngineLabel
                    {
                        ChassisId = (string)l.Attribute("ChassisId"),
                        DownloadedDate = DateTime.Parse((string)l.Attribute("DownloadedDate"), CultureInfo.InvariantCulture)
                    }).ToList()
            };
        }

        public PrintEngineLabelResponse PrintEngineLabel(PrintEngineLabelRequest request)
        {
            XElement label = data.Root.Elements("EngineLabel").FirstOrDefault(l => (string)l.Attribute("ChassisId") == request.ChassisId);
            if (label == null)
            {
                return new PrintEngineLabelResponse { Error = new Error { ErrorCode = NotFoundCode, Description = "No engine label for chassis " + request.ChassisId } };
            }

            Directory.CreateDirectory(workFolder);
            string imagePath = Path.Combine(workFolder, "EngineLabel_" + Safe(request.ChassisId) + ".png");
            using (var bitmap = new Bitmap(400, 120))
            using (var graphics = Graphics.FromImage(bitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, 14))
            {
                graphics.Clear(Color.White);
                graphics.DrawRectangle(Pens.Black, 0, 0, 399, 119);
                graphics.DrawString("Engine label", font, Brushes.Black, 10, 10);
                graphics.DrawString("Chassis " + request.ChassisId, font, Brushes.Black, 10, 45);
                graphics.DrawString("Downloaded " + (string)label.Attribute("DownloadedDate"), font, Brushes.Black, 10, 80);
                bitmap.Save(imagePath, ImageFormat.Png);
            }

            label.SetAttributeValue("Printed", "true");
            data.Save(dataFile);
            return new PrintEngineLabelResponse { ImagePath = imagePath };
        }

        public ExportJobcardResponse ExportJobcard(ExportJobcardRequest request)
        {
            XElement jobcard = data.Root.Elements("Jobcard").FirstOrDefault(j => (Guid)j.Attribute("OperationGuid") == request.OperationGuid);
            if (jobcard == null)
            {
                return new ExportJobcardResponse { Error = new Error { ErrorCode = NotFoundCode, Description = "No job card for operation " + request.OperationGuid } };
            }

            Directory.CreateDirectory(workFolder);
            string path = Path.Combine(workFolder, "Jobcard_" + request.OperationGuid.ToString("N") + ".xml");
            new XDocument(new XElement(jobcard)).Save(path);
            return new ExportJobcardResponse { JobcardXmlFilePath = path };
        }

        public ImportJobcardResponse ImportJobcard(ImportJobcardRequest request)
        {
            XElement jobcard;
            try
            {
                jobcard = XDocument.Load(request.JobcardXmlFilePath).Root;
            }
            catch (Exception exception) when (exception is IOException || exception is System.Xml.XmlException || exception is UnauthorizedAccessException || exception is ArgumentException)
            {
                return new ImportJobcardResponse { Error = new Error { ErrorCode = BadRequestCode, Description = exception.Message } };
            }

            if (jobcard == null || jobcard.Name.LocalName != "Jobcard" || jobcard.Attribute("OperationGuid") == null)
            {
                return new ImportJobcardResponse { Error = new Error { ErrorCode = BadRequestCode, Description = request.JobcardXmlFilePath + " is not a job card." } };
            }

            data.Root.Elements("Jobcard").Where(j => (string)j.Attribute("OperationGuid") == (string)jobcard.Attribute("OperationGuid")).Remove();
            data.Root.Add(new XElement(jobcard));
            data.Save(dataFile);
            return new ImportJobcardResponse();
        }

        private static string Safe(string text)
        {
            return string.Concat((text ?? string.Empty).Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c));
        }
    }
}
