/*
 * A general note task (written or read): the work order note of the task, loaded when the row is
 * expanded.
 */
using System;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.ProductHistory.Ui.Repositories;

namespace SeldeVan.Waf.ProductHistory.Ui.ViewModels
{
    internal class NotesViewViewModel : TaskBaseViewModel
    {
        private readonly ISessionInfoRepository sessionInfoRepository;

        private Lazy<Note> lazyNote = new Lazy<Note>(() => null);

        public NotesViewViewModel(ISessionInfoRepository sessionInfoRepository, TaskData task)
            : base(task)
        {
            this.sessionInfoRepository = sessionInfoRepository;
        }

        public Note Note => lazyNote.Value;

        internal override void LoadChildren()
        {
            base.LoadChildren();
            lazyNote = new Lazy<Note>(GetNote);
            RaisePropertyChanged(() => Note);
        }

        private Note GetNote()
        {
            Tracer.TraceVerboseEntered();
            Note note = null;
            try
            {
                note = sessionInfoRepository.GetTaskDetailsWorkOrderNote(TaskId);
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }
            finally
            {
                IsLoading = false;
            }

            Tracer.TraceVerboseLeaving();
            return note;
        }
    }
}
