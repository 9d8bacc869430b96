#pragma warning disable 1591

namespace ASP {
    
    
    public partial class webadmin_domain_setting_webmail_aspx : global::WebAdmin_Domain_Setting_Webmail, System.Web.IHttpHandler {
        
        #line hidden
        private void __RenderRadScriptBlock1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            
            #line 516 "..\..\webadmin\domain\setting\webmail.aspx"
          
			base.WriteUTF8ResourceString(__w, 12978, 2017, true);
            
            #line default
            #line hidden
            __w.Write(((System.Web.UI.Control)(RadTabStrip1)).ClientID);
            __w.Write("\").get_selectedTab().get_index();\r\n\r\n\t\tswitch (idx)\r\n\t\t{\r\n\t\t\tcase 0:\r\n" +
                    "\t\t\t\tvar a1 = $find(\"");
            
            #line default
            #line hidden
            
            #line 520 "..\..\webadmin\domain\setting\webmail.aspx"
      __w.Write(sinfogen1.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar alck1 = $find(\"");
            
            #line default
            #line hidden
            
            #line 521 "..\..\webadmin\domain\setting\webmail.aspx"
       __w.Write(sinfogen1.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tvar a2 = $find(\"");
            
            #line default
            #line hidden
            
            #line 522 "..\..\webadmin\domain\setting\webmail.aspx"
       __w.Write(sinfogen2.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar alck2 = $find(\"");
            
            #line default
            #line hidden
            
            #line 523 "..\..\webadmin\domain\setting\webmail.aspx"
       __w.Write(sinfogen2.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tvar a3 = $find(\"");
            
            #line default
            #line hidden
            
            #line 524 "..\..\webadmin\domain\setting\webmail.aspx"
       __w.Write(sinfogen3.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar alck3 = $find(\"");
            
            #line default
            #line hidden
            
            #line 525 "..\..\webadmin\domain\setting\webmail.aspx"
       __w.Write(sinfogen3.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tvar a4 = $find(\"");
            
            #line default
            #line hidden
            
            #line 526 "..\..\webadmin\domain\setting\webmail.aspx"
       __w.Write(sinfogen4.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar alck4 = $find(\"");
            
            #line default
            #line hidden
            
            #line 527 "..\..\webadmin\domain\setting\webmail.aspx"
       __w.Write(sinfogen4.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tif ((!a1 && alck1) || (!a2 &&" +
                    " alck2) || (!a3 && alck3) || (!a4 && alck4))\r\n\t\t\t\t\tCheckLocked();\r\n\r\n\t\t\t\tel" +
                    "se\r\n\t\t\t\t\tCheckApply();\r\n\t\t\t\tbreak;\r\n\r\n\t\t\tcase 1:\r\n\t\t\t\tvar b1 = $find" +
                    "(\"");
            
            #line default
            #line hidden
            
            #line 533 "..\..\webadmin\domain\setting\webmail.aspx"
     __w.Write(sinforead1.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar blck1 = $find(\"");
            
            #line default
            #line hidden
            
            #line 534 "..\..\webadmin\domain\setting\webmail.aspx"
      __w.Write(sinforead1.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tvar b2 = $find(\"");
            
            #line default
            #line hidden
            
            #line 535 "..\..\webadmin\domain\setting\webmail.aspx"
     __w.Write(sinforead2.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar blck2 = $find(\"");
            
            #line default
            #line hidden
            
            #line 536 "..\..\webadmin\domain\setting\webmail.aspx"
      __w.Write(sinforead2.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tvar b3 = $find(\"");
            
            #line default
            #line hidden
            
            #line 537 "..\..\webadmin\domain\setting\webmail.aspx"
     __w.Write(sinforead3.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar blck3 = $find(\"");
            
            #line default
            #line hidden
            
            #line 538 "..\..\webadmin\domain\setting\webmail.aspx"
      __w.Write(sinforead3.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tvar b4 = $find(\"");
            
            #line default
            #line hidden
            
            #line 539 "..\..\webadmin\domain\setting\webmail.aspx"
     __w.Write(sinforead4.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar blck4 = $find(\"");
            
            #line default
            #line hidden
            
            #line 540 "..\..\webadmin\domain\setting\webmail.aspx"
      __w.Write(sinforead4.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tvar b5 = $find(\"");
            
            #line default
            #line hidden
            
            #line 541 "..\..\webadmin\domain\setting\webmail.aspx"
     __w.Write(sinforead5.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar blck5 = $find(\"");
            
            #line default
            #line hidden
            
            #line 542 "..\..\webadmin\domain\setting\webmail.aspx"
      __w.Write(sinforead5.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tvar b6 = $find(\"");
            
            #line default
            #line hidden
            
            #line 543 "..\..\webadmin\domain\setting\webmail.aspx"
     __w.Write(sinforead6.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar blck6 = $find(\"");
            
            #line default
            #line hidden
            
            #line 544 "..\..\webadmin\domain\setting\webmail.aspx"
      __w.Write(sinforead6.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tvar b7 = $find(\"");
            
            #line default
            #line hidden
            
            #line 545 "..\..\webadmin\domain\setting\webmail.aspx"
     __w.Write(sinforead7.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar blck7 = $find(\"");
            
            #line default
            #line hidden
            
            #line 546 "..\..\webadmin\domain\setting\webmail.aspx"
      __w.Write(sinforead7.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tvar b8 = $find(\"");
            
            #line default
            #line hidden
            
            #line 547 "..\..\webadmin\domain\setting\webmail.aspx"
     __w.Write(sinforead8.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar blck8 = $find(\"");
            
            #line default
            #line hidden
            
            #line 548 "..\..\webadmin\domain\setting\webmail.aspx"
      __w.Write(sinforead8.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tvar b9 = $find(\"");
            
            #line default
            #line hidden
            
            #line 549 "..\..\webadmin\domain\setting\webmail.aspx"
     __w.Write(sinforead9.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar blck9 = $find(\"");
            
            #line default
            #line hidden
            
            #line 550 "..\..\webadmin\domain\setting\webmail.aspx"
      __w.Write(sinforead9.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tvar b10 = $find(\"");
            
            #line default
            #line hidden
            
            #line 551 "..\..\webadmin\domain\setting\webmail.aspx"
      __w.Write(sinforead10.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar blck10 = $find(\"");
            
            #line default
            #line hidden
            
            #line 552 "..\..\webadmin\domain\setting\webmail.aspx"
       __w.Write(sinforead10.ToolbarID);
            
            #line default
            #line hidden
          
			base.WriteUTF8ResourceString(__w, 14995, 338, true);
            
            #line default
            #line hidden
            
            #line 553 "..\..\webadmin\domain\setting\webmail.aspx"
		 __w.Write(sinfosend1.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar clck1 = $find(\"");
            
            #line default
            #line hidden
            
            #line 554 "..\..\webadmin\domain\setting\webmail.aspx"
		  __w.Write(sinfosend1.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tvar c2 = $find(\"");
            
            #line default
            #line hidden
            
            #line 555 "..\..\webadmin\domain\setting\webmail.aspx"
		 __w.Write(sinfosend2.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar clck2 = $find(\"");
            
            #line default
            #line hidden
            
            #line 556 "..\..\webadmin\domain\setting\webmail.aspx"
		  __w.Write(sinfosend2.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tif ((!c1 && clck1) || (!c2 && " +
                    "clck2))\r\n\t\t\t\t\tCheckLocked();\r\n\r\n\t\t\t\telse\r\n\t\t\t\t\tCheckApply();\r\n\t\t\t\tbreak;" +
                    "\r\n\r\n\t\t\tcase 3:\r\n\t\t\t\tvar d2 = $find(\"");
            
            #line default
            #line hidden
            
            #line 562 "..\..\webadmin\domain\setting\webmail.aspx"
      __w.Write(sinfocomp2.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar dlck2 = $find(\"");
            
            #line default
            #line hidden
            
            #line 563 "..\..\webadmin\domain\setting\webmail.aspx"
       __w.Write(sinfocomp2.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tvar d3 = $find(\"");
            
            #line default
            #line hidden
            
            #line 564 "..\..\webadmin\domain\setting\webmail.aspx"
      __w.Write(sinfocomp3.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar dlck3 = $find(\"");
            
            #line default
            #line hidden
            
            #line 565 "..\..\webadmin\domain\setting\webmail.aspx"
       __w.Write(sinfocomp3.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tvar d4 = $find(\"");
            
            #line default
            #line hidden
            
            #line 566 "..\..\webadmin\domain\setting\webmail.aspx"
      __w.Write(sinfocomp4.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar dlck4 = $find(\"");
            
            #line default
            #line hidden
            
            #line 567 "..\..\webadmin\domain\setting\webmail.aspx"
       __w.Write(sinfocomp4.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tvar d5 = $find(\"");
            
            #line default
            #line hidden
            
            #line 568 "..\..\webadmin\domain\setting\webmail.aspx"
      __w.Write(sinfocomp5.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar dlck5 = $find(\"");
            
            #line default
            #line hidden
            
            #line 569 "..\..\webadmin\domain\setting\webmail.aspx"
       __w.Write(sinfocomp5.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tif ((!d2 && dlck2) || (!d3 &&" +
                    " dlck3) || (!d4 && dlck4) || (!d5 && dlck5))\r\n\t\t\t\t\tCheckLocked();\r\n\r\n\t\t\t\telse" +
                    "\r\n\t\t\t\t\tCheckApply();\r\n\t\t\t\tbreak;\r\n\r\n\t\t\tcase 4:\r\n\t\t\t\tvar e1 = $find(\"" +
                    "");
            
            #line default
            #line hidden
            
            #line 575 "..\..\webadmin\domain\setting\webmail.aspx"
      __w.Write(sinforr1.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar elck1 = $find(\"");
            
            #line default
            #line hidden
            
            #line 576 "..\..\webadmin\domain\setting\webmail.aspx"
       __w.Write(sinforr1.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tvar e2 = $find(\"");
            
            #line default
            #line hidden
            
            #line 577 "..\..\webadmin\domain\setting\webmail.aspx"
      __w.Write(sinforr2.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar elck2 = $find(\"");
            
            #line default
            #line hidden
            
            #line 578 "..\..\webadmin\domain\setting\webmail.aspx"
       __w.Write(sinforr2.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tvar e3 = $find(\"");
            
            #line default
            #line hidden
            
            #line 579 "..\..\webadmin\domain\setting\webmail.aspx"
      __w.Write(sinfomisc1.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(6).get_isChecked();\r\n\t\t\t\tvar elck3 = $find(\"");
            
            #line default
            #line hidden
            
            #line 580 "..\..\webadmin\domain\setting\webmail.aspx"
       __w.Write(sinfomisc1.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(1).get_isChecked();\r\n\t\t\t\tif ((!e1 && elck1) || (!e2 &&" +
                    " elck2) || (!e3 && elck3))\r\n\t\t\t\t\tCheckLocked();\r\n\r\n\t\t\t\telse\r\n\t\t\t\t\tCheckAppl" +
                    "y();\r\n\t\t\t\tbreak;\r\n\t\t}\r\n\t}\r\n\r\n\tfunction CheckApply()\r\n\t{\r\n\t\tvar idx = $fi" +
                    "nd(\"");
            
            #line default
            #line hidden
            
            #line 586 "..\..\webadmin\domain\setting\webmail.aspx"
     __w.Write(((System.Web.UI.Control)(RadTabStrip1)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").get_selectedTab().get_index();\r\n\r\n\t\tswitch (idx)\r\n\t\t{\r\n\t\t\tcase 0:\r\n\t\t\t\tvar" +
                    " a1 = $find(\"");
            
            #line default
            #line hidden
            
            #line 589 "..\..\webadmin\domain\setting\webmail.aspx"
     __w.Write(sinfogen1.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\t\t\tvar a2 = $find(\"");
            
            #line default
            #line hidden
            
            #line 590 "..\..\webadmin\domain\setting\webmail.aspx"
     __w.Write(sinfogen2.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\t\t\tvar a3 = $find(\"");
            
            #line default
            #line hidden
            
            #line 591 "..\..\webadmin\domain\setting\webmail.aspx"
     __w.Write(sinfogen3.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\t\t\tvar a4 = $find(\"");
            
            #line default
            #line hidden
            
            #line 592 "..\..\webadmin\domain\setting\webmail.aspx"
     __w.Write(sinfogen4.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\t\t\tif (a1 || a2 || a3 || a4)\r\n\t\t\t\t\t" +
                    "CheckSelected();\r\n\r\n\t\t\t\telse\r\n\t\t\t\t{\r\n\t\t\t\t    changed = false;\r\n\t\t\t\t\t$fin" +
                    "d(\"");
            
            #line default
            #line hidden
            
            #line 597 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(RadAjaxManager1)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").ajaxRequest(\"SaveCurrent1\");\r\n\t\t\t\t}\r\n\t\t\t\tbreak;\r\n\r\n\t\t\tcase 1:\r\n\t\t\t\tvar b1" +
                    " = $find(\"");
            
            #line default
            #line hidden
            
            #line 602 "..\..\webadmin\domain\setting\webmail.aspx"
     __w.Write(sinforead1.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\t\t\tvar b2 = $find(\"");
            
            #line default
            #line hidden
            
            #line 603 "..\..\webadmin\domain\setting\webmail.aspx"
     __w.Write(sinforead2.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\t\t\tvar b3 = $find(\"");
            
            #line default
            #line hidden
            
            #line 604 "..\..\webadmin\domain\setting\webmail.aspx"
     __w.Write(sinforead3.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\t\t\tvar b4 = $find(\"");
            
            #line default
            #line hidden
            
            #line 605 "..\..\webadmin\domain\setting\webmail.aspx"
     __w.Write(sinforead4.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\t\t\tvar b5 = $find(\"");
            
            #line default
            #line hidden
            
            #line 606 "..\..\webadmin\domain\setting\webmail.aspx"
     __w.Write(sinforead5.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\t\t\tvar b6 = $find(\"");
            
            #line default
            #line hidden
            
            #line 607 "..\..\webadmin\domain\setting\webmail.aspx"
     __w.Write(sinforead6.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\t\t\tvar b7 = $find(\"");
            
            #line default
            #line hidden
            
            #line 608 "..\..\webadmin\domain\setting\webmail.aspx"
     __w.Write(sinforead7.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\t\t\tvar b8 = $find(\"");
            
            #line default
            #line hidden
            
            #line 609 "..\..\webadmin\domain\setting\webmail.aspx"
     __w.Write(sinforead8.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\t\t\tvar b9 = $find(\"");
            
            #line default
            #line hidden
            
            #line 610 "..\..\webadmin\domain\setting\webmail.aspx"
     __w.Write(sinforead9.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\t\t\tvar b10 = $find(\"");
            
            #line default
            #line hidden
            
            #line 611 "..\..\webadmin\domain\setting\webmail.aspx"
      __w.Write(sinforead10.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\t\t\tif (b1 || b2 || b3 || b4 || b5" +
                    " || b6 || b7 || b8 || b9 || b10)\r\n\t\t\t\t\tCheckSelected();\r\n\r\n\t\t\t\telse\r\n\t\t\t\t{\r" +
                    "\n\t\t\t\t\tchanged = false;\r\n\t\t\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 616 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(RadAjaxManager1)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").ajaxRequest(\"SaveCurrent1\");\r\n\t\t\t\t}\r\n\t\t\t\tbreak;\r\n\r\n\t\t\tcase 2:\r\n\t\t\t\tvar c1 =" +
                    " $find(\"");
            
            #line default
            #line hidden
            
            #line 621 "..\..\webadmin\domain\setting\webmail.aspx"
           __w.Write(sinfosend1.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\t\t\tvar c2 = $find(\"");
            
            #line default
            #line hidden
            
            #line 622 "..\..\webadmin\domain\setting\webmail.aspx"
           __w.Write(sinfosend2.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\t\t\tif (c1 || c2)\r\n\t\t\t\t\tCheckSelecte" +
                    "d();\r\n\r\n\t\t\t\telse\r\n\t\t\t\t{\r\n\t\t\t\t\tchanged = false;\r\n\t\t\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 626 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(RadAjaxManager1)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").ajaxRequest(\"SaveCurrent1\");\r\n\t\t\t\t}\r\n\t\t\t\tbreak;\r\n\r\n\t\t\tcase 3:\r\n\t\t\t\tvar d2 =" +
                    " $find(\"");
            
            #line default
            #line hidden
            
            #line 631 "..\..\webadmin\domain\setting\webmail.aspx"
           __w.Write(sinfocomp2.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\t\t\tvar d3 = $find(\"");
            
            #line default
            #line hidden
            
            #line 632 "..\..\webadmin\domain\setting\webmail.aspx"
           __w.Write(sinfocomp3.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\t\t\tvar d4 = $find(\"");
            
            #line default
            #line hidden
            
            #line 633 "..\..\webadmin\domain\setting\webmail.aspx"
           __w.Write(sinfocomp4.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\t\t\tvar d5 = $find(\"");
            
            #line default
            #line hidden
            
            #line 634 "..\..\webadmin\domain\setting\webmail.aspx"
           __w.Write(sinfocomp5.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\t\t\tif (d2 || d3 || d4 || d5)\r\n\t\t\t\t\tC" +
                    "heckSelected();\r\n\r\n\t\t\t\telse\r\n\t\t\t\t{\r\n\t\t\t\t\tchanged = false;\r\n\t\t\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 637 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(RadAjaxManager1)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").ajaxRequest(\"SaveCurrent1\");\r\n\t\t\t\t}\r\n\t\t\t\tbreak;\r\n\r\n\t\t\tcase 4:\r\n\t\t\t\tvar e1 =" +
                    " $find(\"");
            
            #line default
            #line hidden
            
            #line 642 "..\..\webadmin\domain\setting\webmail.aspx"
      __w.Write(sinforr1.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\t\t\tvar e2 = $find(\"");
            
            #line default
            #line hidden
            
            #line 643 "..\..\webadmin\domain\setting\webmail.aspx"
      __w.Write(sinforr2.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\t\t\tvar e3 = $find(\"");
            
            #line default
            #line hidden
            
            #line 644 "..\..\webadmin\domain\setting\webmail.aspx"
      __w.Write(sinfomisc1.ToolbarID);
            
            #line default
            #line hidden
            __w.Write("\").get_items().getItem(3).get_isChecked();\r\n\t\t\t\tif (e1 || e2 || e3)\r\n\t\t\t\t\tCheck" +
                    "Selected();\r\n\r\n\t\t\t\telse\r\n\t\t\t\t{\r\n\t\t\t\t\tchanged = false;\r\n\t\t\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 647 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(RadAjaxManager1)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").ajaxRequest(\"SaveCurrent1\");\r\n\t\t\t\t}\r\n\t\t\t\tbreak;\r\n\t\t}\r\n\t}\r\n\r\n\tfunction CheckL" +
                    "ocked()\r\n\t{\r\n        var LockSet = \'");
            
            #line default
            #line hidden
            
            #line 652 "..\..\webadmin\domain\setting\webmail.aspx"
			   __w.Write(GetGlobalResourceObject("Translation", "JavaDomainSettingLockGrUs"));
            
            #line default
            #line hidden
            __w.Write("\';\r\n        var ProCeed = \'");
            
            #line default
            #line hidden
            
            #line 653 "..\..\webadmin\domain\setting\webmail.aspx"
      __w.Write(GetGlobalResourceObject("Translation", "JavaGeneralDoYouWantProceed"));
            
            #line default
            #line hidden
            __w.Write("\';\r\n        var Confirm = \'");
            
            #line default
            #line hidden
            
            #line 654 "..\..\webadmin\domain\setting\webmail.aspx"
       __w.Write(GetGlobalResourceObject("Translation", "JavaGeneralConfirmtoApply"));
            
            #line default
            #line hidden
          
			base.WriteUTF8ResourceString(__w, 15333, 747, true);
            
            #line default
            #line hidden
            
            #line 687 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(RadAjaxManager1)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").ajaxRequest(arg);\r\n\t    }\r\n\t}\r\n\r\n\tfunction Trim(stringToTrim)\r\n\t{\r\n\t\treturn" +
                    " stringToTrim.replace(/^\\s+|\\s+$/g, \"\");\r\n\t}\r\n\r\n\tfunction CheckSelected()\r\n\t{\r\n\t\tvar" +
                    " YouHaveSelect = \'");
            
            #line default
            #line hidden
            
            #line 699 "..\..\webadmin\domain\setting\webmail.aspx"
		      __w.Write(GetGlobalResourceObject("Translation", "JavaDomainSettingYouHaveSelected"));
            
            #line default
            #line hidden
            __w.Write("\';\r\n\t\tvar PleaseSelect = \'");
            
            #line default
            #line hidden
            
            #line 700 "..\..\webadmin\domain\setting\webmail.aspx"
		  __w.Write(GetGlobalResourceObject("Translation", "JavaDomainSettingPleaseSelected"));
            
            #line default
            #line hidden
            __w.Write("\';\r\n\t\tvar Confirm = \'");
            
            #line default
            #line hidden
            
            #line 701 "..\..\webadmin\domain\setting\webmail.aspx"
		 __w.Write(GetGlobalResourceObject("Translation", "JavaGeneralConfirmtoApply"));
            
            #line default
            #line hidden
          
			base.WriteUTF8ResourceString(__w, 16080, 382, true);
            
            #line default
            #line hidden
            
            #line 702 "..\..\webadmin\domain\setting\webmail.aspx"
		   __w.Write(GetGlobalResourceObject("Translation", "JavaDomainSettingAreYouSureApply"));
            
            #line default
            #line hidden
            __w.Write("\';\r\n\t\tvar DoYouWant = \'");
            
            #line default
            #line hidden
            
            #line 703 "..\..\webadmin\domain\setting\webmail.aspx"
		   __w.Write(GetGlobalResourceObject("Translation", "JavaDomainSettingDoYouWantSaveDomain"));
            
            #line default
            #line hidden
            __w.Write("\';\r\n\t\tvar Confirm = \'");
            
            #line default
            #line hidden
            
            #line 704 "..\..\webadmin\domain\setting\webmail.aspx"
		 __w.Write(GetGlobalResourceObject("Translation", "JavaGeneralConfirmtoApply"));
            
            #line default
            #line hidden
            __w.Write("\';\r\n\r\n\t    if (arg == \'ok\')\r\n\t    {\r\n\t\t\tchanged = false;\r\n\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 715 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(RadAjaxManager1)).ClientID);
            
            #line default
            #line hidden
          
			base.WriteUTF8ResourceString(__w, 16462, 534, true);
            
            #line default
            #line hidden
            
            #line 716 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(RadAjaxManager1)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").ajaxRequest(\"SaveAll\");\r\n\t\t}\r\n\t}\r\n\r\n\tfunction ConfirmApplyCurrent(arg)\r\n\t{\r\n\t    " +
                    "if (arg == true)\r\n\t\t{\r\n\t\t\tchanged = false;\r\n\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 740 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(RadAjaxManager1)).ClientID);
            
            #line default
            #line hidden
          
			base.WriteUTF8ResourceString(__w, 16996, 1142, true);
            
            #line default
            #line hidden
            
            #line 745 "..\..\webadmin\domain\setting\webmail.aspx"
		__w.Write(RadioInitOption.ClientID);
            
            #line default
            #line hidden
          
			base.WriteUTF8ResourceString(__w, 18138, 897, true);
            
            #line default
            #line hidden
            
            #line 749 "..\..\webadmin\domain\setting\webmail.aspx"
		__w.Write(((System.Web.UI.Control)(DropDownTimezone)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disable();\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\tif (to" +
                    "olbar.get_items().getItem(0).get_isChecked())\r\n\t\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 755 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(DropDownTimezone)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").enable();\r\n\r\n\t\t\telse\r\n\t\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 757 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(DropDownTimezone)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disable();\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSettingGen3(toolbar, toolbarItem)\r\n\t{\r\n" +
                    "\t\tif (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableToolbar(toolbar);\r\n\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 764 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(DropDownTheme)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disable();\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\tif (toolba" +
                    "r.get_items().getItem(0).get_isChecked())\r\n\t\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 770 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(DropDownTheme)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").enable();\r\n\r\n\t\t\telse\r\n\t\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 772 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(DropDownTheme)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disable();\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSettingGen4(toolbar, toolbarItem)\r\n\t{\r\n" +
                    "\t\tif (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableToolbar(toolbar);\r\n\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 779 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(DropDownLanguage)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disable();\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\tif (toolba" +
                    "r.get_items().getItem(0).get_isChecked())\r\n\t\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 785 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(DropDownLanguage)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").enable();\r\n\r\n\t\t\telse\r\n\t\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 787 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(DropDownLanguage)).ClientID);
            
            #line default
            #line hidden
          
			base.WriteUTF8ResourceString(__w, 19035, 980, true);
            
            #line default
            #line hidden
            
            #line 797 "..\..\webadmin\domain\setting\webmail.aspx"
		__w.Write(((System.Web.UI.Control)(DropDownPageCount)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disable();\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\tif (to" +
                    "olbar.get_items().getItem(0).get_isChecked())\r\n\t\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 803 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(DropDownPageCount)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").enable();\r\n\r\n\t\t\telse\r\n\t\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 805 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(DropDownPageCount)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disable();\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSettingRead2(toolbar, toolbarItem)\r\n\t{\r" +
                    "\n\t\tif (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableToolbar(toolbar);\r\n\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 809 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(DropDownSortFolder)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disable();\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\tif (to" +
                    "olbar.get_items().getItem(0).get_isChecked())\r\n\t\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 815 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(DropDownSortFolder)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").enable();\r\n\r\n\t\t\telse\r\n\t\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 817 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(DropDownSortFolder)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disable();\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSettingRead3(toolbar, toolbarItem)\r\n\t{\r" +
                    "\n\t\tif (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableToolbar(toolbar);\r\n\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 821 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(DropDownSortDir)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disable();\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\tif (to" +
                    "olbar.get_items().getItem(0).get_isChecked())\r\n\t\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 827 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(DropDownSortDir)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").enable();\r\n\r\n\t\t\telse\r\n\t\t\t\t$find(\"");
            __w.Write(((System.Web.UI.Control)(DropDownSortDir)).ClientID);
            __w.Write("\").disable()" +
                    ";\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSettingRead4(toolbar, toolbarItem)\r\n\t{\r\n\t\tif (toolbarIt" +
                    "em.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableToolbar(toolbar);\r\n\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 833 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(DropDownCheckMailFreq)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disable();\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\tif (toolb" +
                    "ar.get_items().getItem(0).get_isChecked())\r\n\t\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 839 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(DropDownCheckMailFreq)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").enable();\r\n\r\n\t\t\telse\r\n\t\t\t\t$find(\"");
            __w.Write(((System.Web.UI.Control)(DropDownCheckMailFreq)).ClientID);
            __w.Write("\").d" +
                    "isable();\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSettingRead5(toolbar, toolbarItem)\r\n\t{\r\n\t\tvar rd =" +
                    " $get(\"");
            
            #line default
            #line hidden
            
            #line 843 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(RadioAlertOption.ClientID);
            
            #line default
            #line hidden
          
			base.WriteUTF8ResourceString(__w, 20015, 836, true);
            
            #line default
            #line hidden
            
            #line 854 "..\..\webadmin\domain\setting\webmail.aspx"
		__w.Write(RadioPaneOption.ClientID);
            
            #line default
            #line hidden
          
			base.WriteUTF8ResourceString(__w, 20851, 897, true);
            
            #line default
            #line hidden
            
            #line 858 "..\..\webadmin\domain\setting\webmail.aspx"
		  __w.Write(chkautopre.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 859 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchkautopre.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\tif (to" +
                    "olbar.get_items().getItem(0).get_isChecked())\r\n\t\t\t{\r\n\t\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 865 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(chkautopre.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 866 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchkautopre.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t}\r\n\r\n\t\t\telse\r\n\t\t\t{\r\n\t\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 870 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(chkautopre.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 871 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchkautopre.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t\t}\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSettingRead8(toolbar, toolba" +
                    "rItem)\r\n\t{\r\n\t\tif (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableToolbar(toolbar);\r\n\t\t\t" +
                    "$get(\"");
            
            #line default
            #line hidden
            
            #line 877 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(chkplaintext.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 878 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchkplaintext.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\tif (to" +
                    "olbar.get_items().getItem(0).get_isChecked())\r\n\t\t\t{\r\n\t\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 884 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(chkplaintext.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 885 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchkplaintext.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t}\r\n\r\n\t\t\telse\r\n\t\t\t{\r\n\t\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 889 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(chkplaintext.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 890 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchkplaintext.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t\t}\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSettingRead9(toolbar, toolb" +
                    "arItem)\r\n\t{\r\n\t\tif (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableToolbar(toolbar);\r\n\t\t\t" +
                    "$get(\"");
            
            #line default
            #line hidden
            
            #line 896 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(chkdispimg.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 897 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchkdispimg.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\tif (to" +
                    "olbar.get_items().getItem(0).get_isChecked())\r\n\t\t\t{\r\n\t\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 903 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(chkdispimg.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 904 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchkdispimg.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t}\r\n\r\n\t\t\telse\r\n\t\t\t{\r\n\t\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 908 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(chkdispimg.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 909 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchkdispimg.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t\t}\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSettingRead10(toolbar, toolb" +
                    "arItem)\r\n\t{\r\n\t\tif (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableToolbar(toolbar);\r\n\t\t\t" +
                    "$get(\"");
            
            #line default
            #line hidden
            
            #line 915 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(chkdisptxt.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 916 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchkdisptxt.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\tif (to" +
                    "olbar.get_items().getItem(0).get_isChecked())\r\n\t\t\t{\r\n\t\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 922 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(chkdisptxt.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 923 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchkdisptxt.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t}\r\n\r\n\t\t\telse\r\n\t\t\t{\r\n\t\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 927 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(chkdisptxt.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 928 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchkdisptxt.ClientID);
            
            #line default
            #line hidden
          
			base.WriteUTF8ResourceString(__w, 21748, 388, true);
            
            #line default
            #line hidden
            
            #line 933 "..\..\webadmin\domain\setting\webmail.aspx"
		   __w.Write(chksendoption1.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 934 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchksendopt1.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\tif (to" +
                    "olbar.get_items().getItem(0).get_isChecked())\r\n\t\t\t{\r\n\t\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 940 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(chksendoption1.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 941 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchksendopt1.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t}\r\n\r\n\t\t\telse\r\n\t\t\t{\r\n\t\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 945 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(chksendoption1.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 946 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchksendopt1.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t\t}\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSettingSend2(toolbar, toolbar" +
                    "Item)\r\n\t{\r\n\t\tif (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableToolbar(toolbar);\r\n\t\t\t$ge" +
                    "t(\"");
            
            #line default
            #line hidden
            
            #line 952 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(chksendoption2.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 953 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchksendopt2.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\tif (to" +
                    "olbar.get_items().getItem(0).get_isChecked())\r\n\t\t\t{\r\n\t\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 959 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(chksendoption2.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 960 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchksendopt2.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t}\r\n\r\n\t\t\telse\r\n\t\t\t{\r\n\t\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 964 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(chksendoption2.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 965 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchksendopt2.ClientID);
            
            #line default
            #line hidden
          
			base.WriteUTF8ResourceString(__w, 22136, 480, true);
            
            #line default
            #line hidden
            
            #line 969 "..\..\webadmin\domain\setting\webmail.aspx"
		__w.Write(RadioFormatOption.ClientID);
            
            #line default
            #line hidden
          
			base.WriteUTF8ResourceString(__w, 22616, 837, true);
            
            #line default
            #line hidden
            
            #line 980 "..\..\webadmin\domain\setting\webmail.aspx"
		__w.Write(RadioFwdOption.ClientID);
            
            #line default
            #line hidden
          
			base.WriteUTF8ResourceString(__w, 23453, 896, true);
            
            #line default
            #line hidden
            
            #line 984 "..\..\webadmin\domain\setting\webmail.aspx"
		  __w.Write(chkincmsg.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 985 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchkincmsg.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\tif (to" +
                    "olbar.get_items().getItem(0).get_isChecked())\r\n\t\t\t{\r\n\t\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 991 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(chkincmsg.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 992 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchkincmsg.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t}\r\n\r\n\t\t\telse\r\n\t\t\t{\r\n\t\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 996 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(chkincmsg.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 997 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchkincmsg.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t\t}\r\n\t\t}\r\n\t}\r\n\r\n\tfunction LockSettingComp5(toolbar, toolb" +
                    "arItem)\r\n\t{\r\n\t\tif (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\tDisableToolbar(toolbar);\r\n\t\t\t" +
                    "$find(\"");
            
            #line default
            #line hidden
            
            #line 1003 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(txtautosave)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disable();\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\tif (to" +
                    "olbar.get_items().getItem(0).get_isChecked())\r\n\t\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 1009 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(txtautosave)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").enable();\r\n\r\n\t\t\telse\r\n\t\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 1011 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(txtautosave)).ClientID);
            
            #line default
            #line hidden
          
			base.WriteUTF8ResourceString(__w, 24349, 313, true);
            
            #line default
            #line hidden
            
            #line 1020 "..\..\webadmin\domain\setting\webmail.aspx"
		__w.Write(RadioActionOption.ClientID);
            
            #line default
            #line hidden
          
			base.WriteUTF8ResourceString(__w, 24662, 897, true);
            
            #line default
            #line hidden
            
            #line 1024 "..\..\webadmin\domain\setting\webmail.aspx"
		  __w.Write(chkreqreceipt.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 1025 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchkreqreceipt.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\tEnableToolbar(toolbar);\r\n\t\t\tif (to" +
                    "olbar.get_items().getItem(0).get_isChecked())\r\n\t\t\t{\r\n\t\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 1031 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(chkreqreceipt.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 1032 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchkreqreceipt.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t}\r\n\r\n\t\t\telse\r\n\t\t\t{\r\n\t\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 1036 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(chkreqreceipt.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 1037 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchkreqreceipt.ClientID);
            
            #line default
            #line hidden
          
			base.WriteUTF8ResourceString(__w, 25559, 275, true);
            
            #line default
            #line hidden
            
            #line 1045 "..\..\webadmin\domain\setting\webmail.aspx"
		__w.Write(RadioDeleteOption.ClientID);
            
            #line default
            #line hidden
          
			base.WriteUTF8ResourceString(__w, 25834, 1434, true);
            
            #line default
            #line hidden
            
            #line 1049 "..\..\webadmin\domain\setting\webmail.aspx"
		__w.Write(RadioInitOption.ClientID);
            
            #line default
            #line hidden
          
			base.WriteUTF8ResourceString(__w, 27268, 624, true);
            
            #line default
            #line hidden
            
            #line 1054 "..\..\webadmin\domain\setting\webmail.aspx"
		__w.Write(((System.Web.UI.Control)(DropDownTimezone)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").enable();\r\n\r\n\t\telse\r\n\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 1056 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(DropDownTimezone)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disable();\r\n\t}\r\n\r\n\tfunction EnableSettingGen3(toolbar, toolbarItem)\r\n\t{\r\n" +
                    "\t\tif (toolbarItem.get_isChecked())\r\n\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 1060 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(DropDownTheme)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").enable();\r\n\r\n\t\telse\r\n\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 1062 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(DropDownTheme)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disable();\r\n\t}\r\n\r\n\tfunction EnableSettingGen4(toolbar, toolbarItem)\r\n\t{\r\n\t" +
                    "\tif (toolbarItem.get_isChecked())\r\n\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 1066 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(DropDownLanguage)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").enable();\r\n\r\n\t\telse\r\n\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 1068 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(DropDownLanguage)).ClientID);
            
            #line default
            #line hidden
          
			base.WriteUTF8ResourceString(__w, 27892, 965, true);
            
            #line default
            #line hidden
            
            #line 1077 "..\..\webadmin\domain\setting\webmail.aspx"
		__w.Write(((System.Web.UI.Control)(DropDownPageCount)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").enable();\r\n\r\n\t\telse\r\n\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 1079 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(DropDownPageCount)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disable();\r\n\t}\r\n\r\n\tfunction EnableSettingRead2(toolbar, toolbarItem)\r\n\t{\r" +
                    "\n\t\tif (toolbarItem.get_isChecked())\r\n\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 1082 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(DropDownSortFolder)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").enable();\r\n\r\n\t\telse\r\n\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 1084 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(DropDownSortFolder)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disable();\r\n\t}\r\n\r\n\tfunction EnableSettingRead3(toolbar, toolbarItem)\r\n\t{\r" +
                    "\n\t\tif (toolbarItem.get_isChecked())\r\n\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 1087 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(DropDownSortDir)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").enable();\r\n\r\n\t\telse\r\n\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 1089 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(DropDownSortDir)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disable();\r\n\t}\r\n\r\n\tfunction EnableSettingRead4(toolbar, toolbarItem)\r\n\t{\r" +
                    "\n\t\tif (toolbarItem.get_isChecked())\r\n\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 1092 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(DropDownCheckMailFreq)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").enable();\r\n\r\n\t\telse\r\n\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 1094 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(DropDownCheckMailFreq)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disable();\r\n\t}\r\n\r\n\tfunction EnableSettingRead5(toolbar, toolbarItem)\r\n\t{\r\n" +
                    "\t\tvar rd = $get(\"");
            
            #line default
            #line hidden
            
            #line 1097 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(RadioAlertOption.ClientID);
            
            #line default
            #line hidden
          
			base.WriteUTF8ResourceString(__w, 28857, 597, true);
            
            #line default
            #line hidden
            
            #line 1105 "..\..\webadmin\domain\setting\webmail.aspx"
		__w.Write(RadioPaneOption.ClientID);
            
            #line default
            #line hidden
          
			base.WriteUTF8ResourceString(__w, 29454, 629, true);
            
            #line default
            #line hidden
            
            #line 1109 "..\..\webadmin\domain\setting\webmail.aspx"
		   __w.Write(chkautopre.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 1110 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchkautopre.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 1114 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(chkautopre.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 1115 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchkautopre.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t}\r\n\r\n\t}\r\n\r\n\tfunction EnableSettingRead8(toolbar, toolbarIt" +
                    "em)\r\n\t{\r\n\t\tif (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 1119 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(chkplaintext.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 1120 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchkplaintext.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 1124 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(chkplaintext.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 1125 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchkplaintext.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t}\r\n\t}\r\n\r\n\tfunction EnableSettingRead9(toolbar, toolbarItem)\r" +
                    "\n\t{\r\n\t\tif (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 1129 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(chkdispimg.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 1130 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchkdispimg.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 1134 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(chkdispimg.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 1135 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchkdispimg.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t}\r\n\t}\r\n\r\n\tfunction EnableSettingRead10(toolbar, toolba" +
                    "rItem)\r\n\t{\r\n\t\tif (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 1139 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(chkdisptxt.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 1140 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchkdisptxt.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 1144 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(chkdisptxt.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 1145 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchkdisptxt.ClientID);
            
            #line default
            #line hidden
          
			base.WriteUTF8ResourceString(__w, 30083, 361, true);
            
            #line default
            #line hidden
            
            #line 1150 "..\..\webadmin\domain\setting\webmail.aspx"
		   __w.Write(chksendoption1.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 1151 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchksendopt1.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 1155 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(chksendoption1.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 1156 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchksendopt1.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t}\r\n\t}\r\n\r\n\tfunction EnableSettingSend2(toolbar, toolbarIte" +
                    "m)\r\n\t{\r\n\t\tif (toolbarItem.get_isChecked())\r\n\t\t{\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 1160 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(chksendoption2.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 1161 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchksendopt2.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 1165 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(chksendoption2.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 1166 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchksendopt2.ClientID);
            
            #line default
            #line hidden
          
			base.WriteUTF8ResourceString(__w, 30444, 486, true);
            
            #line default
            #line hidden
            
            #line 1170 "..\..\webadmin\domain\setting\webmail.aspx"
		__w.Write(RadioFormatOption.ClientID);
            
            #line default
            #line hidden
          
			base.WriteUTF8ResourceString(__w, 30930, 598, true);
            
            #line default
            #line hidden
            
            #line 1181 "..\..\webadmin\domain\setting\webmail.aspx"
		__w.Write(RadioFwdOption.ClientID);
            
            #line default
            #line hidden
          
			base.WriteUTF8ResourceString(__w, 31528, 628, true);
            
            #line default
            #line hidden
            
            #line 1185 "..\..\webadmin\domain\setting\webmail.aspx"
		   __w.Write(chkincmsg.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 1186 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchkincmsg.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 1190 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(chkincmsg.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 1191 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchkincmsg.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t}\r\n\t}\r\n\r\n\tfunction EnableSettingComp5(toolbar, toolbarItem" +
                    ")\r\n\t{\r\n\t\tif (toolbarItem.get_isChecked())\r\n\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 1195 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(txtautosave)).ClientID);
            
            #line default
            #line hidden
            __w.Write("\").enable();\r\n\r\n\t\telse\r\n\t\t\t$find(\"");
            
            #line default
            #line hidden
            
            #line 1197 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(((System.Web.UI.Control)(txtautosave)).ClientID);
            
            #line default
            #line hidden
          
			base.WriteUTF8ResourceString(__w, 32156, 316, true);
            
            #line default
            #line hidden
            
            #line 1206 "..\..\webadmin\domain\setting\webmail.aspx"
		__w.Write(RadioActionOption.ClientID);
            
            #line default
            #line hidden
          
			base.WriteUTF8ResourceString(__w, 32472, 629, true);
            
            #line default
            #line hidden
            
            #line 1210 "..\..\webadmin\domain\setting\webmail.aspx"
		   __w.Write(chkreqreceipt.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 1211 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchkreqreceipt.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").removeAttribute(\'disabled\');\r\n\t\t}\r\n\r\n\t\telse\r\n\t\t{\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 1215 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(chkreqreceipt.ClientID);
            
            #line default
            #line hidden
            __w.Write("\").disabled = true;\r\n\t\t\t$get(\"");
            
            #line default
            #line hidden
            
            #line 1216 "..\..\webadmin\domain\setting\webmail.aspx"
	  __w.Write(lblchkreqreceipt.ClientID);
            
            #line default
            #line hidden
          
			base.WriteUTF8ResourceString(__w, 33101, 263, true);
            
            #line default
            #line hidden
            
            #line 1224 "..\..\webadmin\domain\setting\webmail.aspx"
		__w.Write(RadioDeleteOption.ClientID);
            
            #line default
            #line hidden
          
			base.WriteUTF8ResourceString(__w, 33364, 702, true);
            
            #line default
            #line hidden
            
            #line 1232 "..\..\webadmin\domain\setting\webmail.aspx"
		 __w.Write(ScriptScriptMisc_JavaGeneralSettingIfYouContinue.ClientID);
            
            #line default
            #line hidden
          
			base.WriteUTF8ResourceString(__w, 34066, 272, true);
        }
    }
}
