/*
 * Builds an OPC gateway object from XML gateway entry i, appends it to the OPC gateway list,
 * stamps its update time and logs the running count; the date step expects entries to be inserted
 * in index order from zero.
 */
using System;
using System.Windows.Forms;
using VideoOS.Platform;

namespace OPC_Milestone
{
	//********************************************************************************
	public partial class Form1:System.Windows.Forms.Form
	{
      //********************************************************************************
      //-> PRIVATE SUB-ROUTINE
      //********************************************************************************
      //-> OPC GATEWAY
      private void OPC_InsertNewGateway(int i) 
      {
         bool       bStandardGateway; //-> EXAMPLE OR REAL GATEWAY

         // The flag stays true unless the description is EXAMPLE at a nonzero index, so EXAMPLE at
         // index 0 gives true and at index 2 gives false.
         bStandardGateway = true; //-> DEFAULT

         //-> VALIDATE IF THIS IS THE STANDARD DEFAULT GATEWAY
         if (XMLInterface.listGateway[i].strDescription == "EXAMPLE" && i != 0) 
         {
            bStandardGateway = false;
         }
         
         //-> INCLUDE NEW GATEWAY INSIDE THE LIST
         OPC_Gateway    myGateway = new OPC_Gateway(bStandardGateway, XMLInterface.listGateway[i].strID, XMLInterface.listGateway[i].strDescription, XMLInterface.listGateway[i].strIP, XMLInterface.listGateway[i].strConnectionType, XMLInterface.listGateway[i].strUserName, XMLInterface.listGateway[i].strPassword, XMLInterface.listGateway[i].strAutoAlignment);
         // Appending puts the new gateway at index i only when the list held exactly i items
         // beforehand.
         OPCInterface.listGateway.Add(myGateway);
         
         //-> DEFINE LAST UPDATE DATE
         OPCInterface.listGateway[i].dateLastUpdate = DateTime.Now;

         // With i = 2 this reports 3 gateways configured.
         string strMessage = String.Format("Save XML Configuration into OPC Memory successfully - Configured: {0} GATEWAY(s).", (i + 1).ToString());
         OPC_LOG(enumImageLOG.Info, "OPC Server", strMessage);
      }
   }
}
