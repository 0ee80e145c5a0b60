namespace SeldeVan.Baf.Utility.Interfaces.BsAction
{
    public class BsActionResponse
    {
        private BsAction bsAction;
        private LinkStatus linkStatus = LinkStatus.NoChange;
        private LinkVisibility linkVisibility = LinkVisibility.NoChange;

        public BsActionResponse(BsAction bsAction, LinkStatus linkStatus, LinkVisibility linkVisibility)
		{
            this.bsAction = bsAction;
            this.linkStatus = linkStatus;
            this.linkVisibility = linkVisibility;
		}
        
        /// <summary>
        /// The business service action.
        /// </summary>
        public BsAction BsAction
        {
            get { return this.bsAction; }
        }

        /// <summary>
        /// Status of the link. Open, closed or disabled.
        /// </summary>
        public LinkStatus LinkStatus
        {
            get { return this.linkStatus; }
        }

        /// <summary>
        /// Is the link visible.
        /// </summary>
        public LinkVisibility LinkVisibility
        {
            get { return this.linkVisibility; }
        }

    }
}
