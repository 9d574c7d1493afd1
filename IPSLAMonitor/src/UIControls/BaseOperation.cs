using System;

namespace IPSLAMonitor.UIControls
{
    /// <summary>
    /// Shows one IP SLA operation: its name, target, latest result and round-trip time, and its
    /// error while there is one. The status follows the result and the type's thresholds.
    /// </summary>
    public class BaseOperation : BaseExpandableItem
    {
        private InfoItem _itemTarget;
        private InfoItem _itemResult;
        private InfoItem _itemRoundTrip;
        private ErrorItem _itemError;

        public BaseOperation(IPSLAOperation op)
        {
            UseFixedHeight = false;
            MarketingButtonVisible = false;

            _itemTarget = new InfoItem();
            _itemResult = new InfoItem();
            _itemRoundTrip = new InfoItem();
            _itemError = new ErrorItem();
            Add(_itemTarget);
            Add(_itemResult);
            Add(_itemRoundTrip);
            SetupAdditionalParameters(op);
            UpdateOperation(op);
            VisibleChanged += new EventHandler(BaseOperation_VisibleChanged);
        }

        /// <summary>
        /// Items count as hidden while the window or the type's panel is hidden, so an update then
        /// leaves only the title's height; it is recomputed when the operation shows again.
        /// </summary>
        private void BaseOperation_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
                RefreshControl();
        }

        /// <summary>Round-trip time in ms from which the operation shows Warning.</summary>
        public virtual int WarnThreshold
        {
            get { return int.MaxValue; }
        }

        /// <summary>Round-trip time in ms from which the operation shows Critical.</summary>
        public virtual int CriticalThreshold
        {
            get { return int.MaxValue; }
        }

        public void UpdateOperation(IPSLAOperation op)
        {
            Title = op.OperationName;
            _itemTarget.Description = String.Format("Target: {0}", op.GetTarget());
            _itemResult.Description = String.Format("Result: {0}", op.OperationResult);
            _itemRoundTrip.Description = String.Format("Round trip: {0} ms", op.RoundTripTime);

            string error = op.Error;
            if (String.IsNullOrEmpty(error))
                Remove(_itemError);
            else
            {
                _itemError.Description = error;
                if (!_Items.Contains(_itemError))
                    Add(_itemError);
            }
            UpdateAdditionalParameters(op);

            // A failed read leaves OperationStatus failed after later good reads, which clear the
            // error text; only the mark of an operation gone from the router stays Critical.
            if (op.OperationResult != RttResponseSense.ok || !String.IsNullOrEmpty(error) || op.OperationStatus == OPStatus.nonexistent)
                Status = StatusType.Critical;
            else if (op.RoundTripTime >= CriticalThreshold)
                Status = StatusType.Critical;
            else if (op.RoundTripTime >= WarnThreshold)
                Status = StatusType.Warning;
            else
                Status = StatusType.OK;
        }

        /// <summary>Adds the items a type shows beside the common ones.</summary>
        protected virtual void SetupAdditionalParameters(IPSLAOperation op)
        {
        }

        /// <summary>Refreshes the items added by SetupAdditionalParameters.</summary>
        protected virtual void UpdateAdditionalParameters(IPSLAOperation op)
        {
        }
    }
}
