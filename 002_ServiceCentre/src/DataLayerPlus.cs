using System;

namespace ServiceCentre
{
    partial class DataLayer : IDisposable
    {
        /// <summary>
        /// Verify that required data is present in DataBase for all forms to work perfectly
        /// </summary>
        public void verifyMandatoryData()
        {
            // Adds the "Area" question of type 1 when it is missing, with its id taken from the
            // Question dispenser.
            if(!this.Exists("SELECT * FROM Question (NOLOCK) WHERE Question='area' and QType=1"))
            {
                this.Execute(
                    "INSERT INTO Question (QuestionId,QType,Question,suffix,Mandatory,updated,Ordering,ViewOnReport)\r\n" +
                    "                    VALUES(" + this.getUniqueID("Question") + ",1,'Area','',0,getdate(),1,1)"
                );
            }
        }

        /// <summary>
        /// Permanently Remove all data in Jobs,Invoices,Research,etc
        /// </summary>
        public void clearAllData()
        {
            // Only the ANSWER table is cleared here; the message points the user to the utility
            // for clearing the rest.
            BusinessLayer.showMessageExclamation("Use Service Centre Utility to clear database.");
            this.Execute("DELETE FROM ANSWER");
        }

        public void applyDBFix()
        {
        }
    }
}
