/*
 * Holds one queued command with a countdown: the counter starts at the full delay and each elapsed
 * interval passed in is subtracted from it.
 */
namespace OPC_Milestone
{
    class OPC_CommandToSendInDelay
    {
        public int timeDelayBeforeSend;
        public int counterDelayBeforeSend;
        public int indexGateway;
        public int indexEntity;
        public type_CommandToSendInDelay typeCommand;


        public OPC_CommandToSendInDelay(int _timeDelayBeforeSend, int _indexGateway, int _indexEntity, type_CommandToSendInDelay _typeCommand)
        {
            timeDelayBeforeSend = _timeDelayBeforeSend;
            counterDelayBeforeSend = timeDelayBeforeSend;
            indexGateway = _indexGateway;
            indexEntity = _indexEntity;
            typeCommand = _typeCommand;
        }

        /// <summary>
        /// The counter is not clamped: from 1000, steps of 400 return 600, 200 and then -200.
        /// </summary>
        public int decreaseCounterDelayBeforeSend(int delay)
        {
            counterDelayBeforeSend = counterDelayBeforeSend - delay;
            return counterDelayBeforeSend;
        }
    }
}
