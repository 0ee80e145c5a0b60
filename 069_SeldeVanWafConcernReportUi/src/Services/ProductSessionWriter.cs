/*
 * Moves the exported log file of a product session to a path the caller chooses.
 * WriteProductSessionLogFile asks the injected IProductHistoryWriterService to export the session,
 * takes the file name of the first export result as the source, then validates source and
 * destination and moves the file, replacing any file already at the destination. Validation
 * failures and file-system errors surface as ArgumentException, ArgumentNullException or
 * InvalidOperationException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ConcernReport.Ui.Models;
using SeldeVan.Waf.ProductHistory.Services;

namespace SeldeVan.Waf.ConcernReport.Ui.Services
{
	internal sealed class ProductSessionWriter : IProductSessionWriter
	{
		#region Properties

		private IProductHistoryWriterService ProductHistoryWriterService { get; set; }

		#endregion Properties

		#region Constructors

		internal ProductSessionWriter(IProductHistoryWriterService productHistoryWriterService)
		{
			ProductHistoryWriterService = productHistoryWriterService;
		}

		#endregion Constructors

		#region IProductSessionWriter Members
		public void WriteProductSessionLogFile(Guid sessionId, string logDestinationFilePath)
		{
			Tracer.TraceVerboseEntered();

			try
			{
				// Rejected before any export is requested.
				if (sessionId == Guid.Empty)
				{
					throw new ArgumentException("SessionId can't be empty");
				}

				// Null when the export fails or yields no results; ValidateSourceFile then throws
				// ArgumentNullException.
				string sourceFilePath = this.GetLogSourceFilePath(sessionId);
				ProductSessionWriter.MoveLogFile(sourceFilePath, logDestinationFilePath);
			}
			finally
			{
				Tracer.TraceVerboseLeaving();
			}
		}
		#endregion //IProductSessionWriter Members

		#region Static private methods

		/// <summary>
		/// Order matters: the source is checked first so a missing file is reported even when both
		/// paths match, and equal paths return before ValidateDestinationFile, which would
		/// otherwise delete the very file that is to be moved.
		/// </summary>
		private static void MoveLogFile(string sourceFilePath, string destinationFilePath)
		{
			ProductSessionWriter.ValidateSourceFile(sourceFilePath);
			if (sourceFilePath == destinationFilePath)
			{
				return;
			}

			ProductSessionWriter.ValidateDestinationFile(destinationFilePath);

			try
			{
				if (sourceFilePath == destinationFilePath)
				{
					return;
				}

				if (File.Exists(destinationFilePath) == true)
				{
					File.Delete(destinationFilePath);
				}

				// File.Move does not overwrite an existing file, hence the deletes before it.
				File.Move(sourceFilePath, destinationFilePath);
			}
			catch (SystemException ex)
			{
				// Any SystemException from the delete or the move, such as IOException or
				// UnauthorizedAccessException, is wrapped so callers see one exception type with
				// the cause inside.
				throw new InvalidOperationException("unexpected error moving file", ex);
			}
		}

		/// <summary>
		/// Null or empty gives ArgumentNullException; a path with no file behind it gives
		/// InvalidOperationException.
		/// </summary>
		private static void ValidateSourceFile(string sourceFilePath)
		{
			if (string.IsNullOrEmpty(sourceFilePath) == true)
			{
				throw new ArgumentNullException("sourceFilePath");
			}

			if (File.Exists(sourceFilePath) == false)
			{
				throw new InvalidOperationException("source file not found");
			}
		}

		/// <summary>
		/// Returns quietly when nothing is at the path; an existing file is deleted now so the move
		/// can take its place, and a failed delete becomes InvalidOperationException.
		/// </summary>
		private static void ValidateDestinationFile(string destinationFilePath)
		{
			if (string.IsNullOrEmpty(destinationFilePath) == true)
			{
				throw new ArgumentNullException("destinationFilePath");
			}

			if (File.Exists(destinationFilePath) == false)
			{
				return;
			}

			// destination file exists: we can overwrite if we can delete it

			try
			{
				File.Delete(destinationFilePath);
			}
			catch (SystemException ex)
			{
				throw new InvalidOperationException("cannot replace destination file", ex);
			}
		}

		#endregion Static private methods

		#region private methods

		/// <summary>
		/// Gets the name of the log source file associated with specified session.
		/// </summary>
		/// <param name="sessionId">The session id.</param>
		/// <returns>
		/// The file path.
		/// </returns>
		private string GetLogSourceFilePath(Guid sessionId)
		{
			// Exactly one session id is exported, with ExportToSingleFile false.
			ExportSessionRequest request = new ExportSessionRequest
			{
				ExportToSingleFile = false,
				SessionIds = new List<Guid> { sessionId },
			};

			ExportSessionResponse response = this.ProductHistoryWriterService.ExportSession(request);
			if (response != null)
			{
				if (response.IsSuccess && response.ExportResult != null)
				{
					ExportStatus status = response.ExportResult.FirstOrDefault();
					if (status != null)
					{
						return status.FileName;
					}
				}
			}

			// Null covers a null response, a failed export, a null result list and an empty one.
			return null;
		}
		#endregion private methods
	}
}
