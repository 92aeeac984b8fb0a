namespace OLEDBImportAdapter {
    using ADODB;
    using MSDASC;
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Class to contain helper functions to launch the MSDASC COM API to get the connect string for an OLEDB or ODBC connection.
    /// </summary>
    public static class DataLinksDialog {
        /// <summary>
        /// Open the dialog to create the connection string from scratch
        /// </summary>
        /// <returns>OLEDB connect string, or String.Empty if user cancels</returns>
        public static string Prompt() {
            // Dialog return value
            string result = String.Empty;

            // Setup the ADODB DataLinks Dialog
            DataLinks dataLinksDialog = new DataLinks();

            // Get the DataLink result
            Connection connection = (Connection)dataLinksDialog.PromptNew();
            // Null indicates user cancel
            if( connection != null ) {
                // Save the conn string
                result = connection.ConnectionString;

                // FinalReleaseComObject drops every runtime reference now rather than at garbage
                // collection. The wrapper cannot be used afterwards, so the string is read first.
                if( System.Runtime.InteropServices.Marshal.IsComObject( connection ) ) System.Runtime.InteropServices.Marshal.FinalReleaseComObject( connection );
            }

            // Release the COM object
            if( System.Runtime.InteropServices.Marshal.IsComObject( dataLinksDialog ) ) System.Runtime.InteropServices.Marshal.FinalReleaseComObject( dataLinksDialog );

            // String.Empty when the user cancels.
            return result;
        }


        /// <summary>
        /// Open the dialog to edit the connection string.  If the string is empty, the dialog to create a new connection string opens instead.
        /// </summary>
        /// <returns></returns>
        public static string Prompt( string connectionString ) {
            // Dialog return value
            string result = connectionString;

            // If null then prompt for connection string
            if( String.IsNullOrWhiteSpace( result ) ) {
                // Blank or whitespace input opens the new-connection dialog, so a cancel there
                // returns String.Empty, not the input.
                result = Prompt();
            }
            // Else, show the values from the string
            else {
                // Setup the ADODB DataLinks Dialog
                DataLinks dataLinksDialog = new DataLinks();

                // Set the connection string on the COM object
                Connection connection = new Connection();
                // The edit dialog starts from the values in this string.
                connection.ConnectionString = result;

                // Wrap it in an object in order to bypass the strongly typed parameters of the DataLink.DialogEdit() method
                object objConnection = connection;
                // PromptEdit edits the connection in place and returns false on cancel. On cancel
                // the original string is kept.
                if( dataLinksDialog.PromptEdit( ref objConnection ) ) {
                    // Get the updated connection string
                    result = connection.ConnectionString;
                }

                // Release the COM objects
                if( System.Runtime.InteropServices.Marshal.IsComObject( dataLinksDialog ) ) System.Runtime.InteropServices.Marshal.FinalReleaseComObject( dataLinksDialog );
                // The connection is released only after its ConnectionString has been read.
                if( System.Runtime.InteropServices.Marshal.IsComObject( connection ) ) System.Runtime.InteropServices.Marshal.FinalReleaseComObject( connection );
            }

            return result;
            
        }
    }
}
