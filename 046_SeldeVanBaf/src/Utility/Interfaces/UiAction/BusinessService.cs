/*
 * Describes a business service for the UI: its id, title, state and whether its link is shown, all
 * fixed at construction.
 */
namespace SeldeVan.Baf.Utility.Interfaces.UiAction
{
    public class BusinessService
    {
        public enum State
        {
            Open,
            Closed,
            Disabled,
            // The names 083 reads the running and the not running state by.
            Busy = Open,
            Idle = Closed,
        }

        public BusinessService(string id, State state, bool isLinkVisible, string title)
        {
            Id = id;
            CurrentState = state;
            IsLinkVisible = isLinkVisible;
            Title = title;
        }

        public string Id { get; private set; }
        public State CurrentState { get; private set; }
        public bool IsLinkVisible { get;  private set; }
        public string Title { get; private set; }
    }
}
