/*
 * Builds an HTML table fragment as a string for one of seven assessment screens, picked by a
 * screen code, for an AngularJS client to compile and render. Each branch writes a fixed header
 * row and one body row template that carries an ng-repeat over a collection on RowTes. The server
 * puts no record data into the markup; the browser fills every cell through {{...}} interpolation,
 * ng-bind or ng-model. Only the ASTT006 branch reads maxval, which sets how many trial column
 * groups appear in both the header and the body. An unrecognised code yields an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Data.SqlClient;
using ALRILIX.DataContract;
using System.Web;
using System.Drawing;
using System.Security.Cryptography;
using System.Web.Routing;
using System.Security.Cryptography.X509Certificates;



namespace ALRILIX
{
    // NOTE: You can use the "Rename" command on the "Refactor" menu to change the class name "AlriLix" in code, svc and config file together.
    // NOTE: In order to launch WCF Test Client for testing this service, please select AlriLix.svc or AlriLix.svc.cs at the Solution Explorer and start debugging.
    public partial class AlriLix : IAlriLix
    {
        /// <summary>
        /// Returns the markup for the given screencode, parsing maxval to an integer only in the
        /// ASTT006 branch. The method is private, so only members of the partial class AlriLix can
        /// call it. Screen codes are compared with C# string equality, which is ordinal and
        /// case-sensitive: "astt001" matches no branch.
        /// </summary>
        private string ViewTempletecreate(string screencode,List<TestSC> Maxtrials,string maxval)
        {
            // The builder collects the whole fragment. If no branch below matches, nothing is
            // appended and the method returns an empty string rather than null.
            StringBuilder ss = new StringBuilder();            
            // A null screencode is safe here because string == with null returns false and does
            // not throw. It simply falls through every branch to the empty result.
            if(screencode== "ASTT001")
            {
                // Every branch uses the same shell: an outer div, a div with class
                // pdf-table-scroll, then one table. The two closing div appends at the end of each
                // branch balance these two openers, so adding or removing a wrapper here means
                // changing the end of the branch as well.
                ss.Append("<div >");            
                ss.Append("<div  class=\"pdf-table-scroll\">");
                ss.Append("<table class=\"table table-condensed table-striped\">");
                ss.Append("<thead>");
                ss.Append("<tr>");
                // The order of header cells must match the order of td cells in the body row,
                // because columns line up by position only. This screen has nine of each: Joint,
                // Movement, Right, Left, Central, Normal Range, Unit, Inference, Remarks.
                ss.Append("<th class=\"col150\">");              
                ss.Append("<label>Joint</label");
                ss.Append("</th>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Movement</label>");
                ss.Append("</th>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Right</label>");
                ss.Append("</th>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Left</label>");
                ss.Append("</th>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Central</label>");
                ss.Append("</th>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Normal Range</label>");
                ss.Append("</th>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Unit</label>");
                ss.Append("</th>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Inference</label>");
                ss.Append("</th>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Remarks</label>");
                ss.Append("</th>");
                ss.Append("</tr>");
                ss.Append("</thead>");
                ss.Append("<tbody>");
                // AngularJS repeats this tr once for each element of
                // RowTes.AssessmentTestTypeROMDetails and exposes that element as RowTestType
                // inside it. RowTes must be in scope wherever the fragment is compiled. An empty
                // or missing collection renders only the header row.
                ss.Append("<tr ng-repeat=\"RowTestType in RowTes.AssessmentTestTypeROMDetails\">");
                // Text columns such as Joint and Movement use {{}} interpolation inside a label,
                // with word-wrap so long values break within the fixed-width col150 cell. Other
                // columns use ng-bind spans, which show nothing until the binding is evaluated
                // instead of showing raw braces.
                ss.Append("<td class=\"col150\" style=\"word-wrap: break-word;\">");              
                ss.Append("<label>");                
                ss.Append("{{RowTestType.Joint}}");
                ss.Append(" </label>");               
                ss.Append("</td>");
                ss.Append("<td class=\"col150\" style=\"word-wrap: break-word;\">");               
                ss.Append("<label>");               
                ss.Append("{{RowTestType.Movement}}");
                ss.Append(" </label>");              
                ss.Append("</td>");
                // On this screen the side values come from the row properties Right, Left and
                // Center. The other screens use ResultRight, ResultLeft and ResultCenter, so the
                // client model for ROM rows must expose these shorter names.
                ss.Append("<td class=\"col150\"><label><span ng-bind=\"RowTestType.Right\"></span></label>");
                ss.Append("</td>");
                ss.Append("<td class=\"col150\"><label><span ng-bind=\"RowTestType.Left\"></span></label>");
                ss.Append("</td>");
                ss.Append("<td class=\"col150\"><label><span ng-bind=\"RowTestType.Center\"></span></label>");
                ss.Append("</td>");
                ss.Append("<td class=\"col150\" style=\"word-wrap: break-word;\">");              
                ss.Append("<label>");               
                ss.Append("{{RowTestType.Ranges}}");
                ss.Append(" </label>");
                ss.Append("</td>");
                ss.Append("<td class=\"col150\" style=\"word-wrap: break-word;\">");               
                ss.Append("<label>");               
                ss.Append("{{RowTestType.UnitName}}");
                ss.Append(" </label>");              
                ss.Append("</td>");
                ss.Append("<td class=\"col150\"><label><span ng-bind=\"RowTestType.Inference\"></span></label>");
                // The Inference cell adds two 12px square swatches after the bound text. Their
                // background-color is interpolated into the style attribute: the label L is
                // followed by the swatch coloured from bgColorR, and the label R by the swatch
                // coloured from bgColor. An empty colour value leaves only the black 1px border
                // visible.
                ss.Append("<label>L</label><span style=\"background-color:{{RowTestType.bgColorR}}; display:inline-block; width:12px; height:12px; vertical-align:middle; border:1px solid #000; margin-left:5px;\"></span>");
                ss.Append("<label>R</label><span style=\"background-color:{{RowTestType.bgColor}};  display:inline-block; width:12px; height:12px; vertical-align:middle; border:1px solid #000; margin-left:5px;\"></span>");
                ss.Append("</td>");
                ss.Append("<td class=\"col150\"><label><span ng-bind=\"RowTestType.Remarks\"></span></label>");
                ss.Append("{{RowTestType.Remarks}}");
                ss.Append("</td>");
                ss.Append("</tr>");
                ss.Append("</tbody>");
                ss.Append("</table>");
                ss.Append("</div>");
                ss.Append("</div>");
            }
            else if(screencode== "ASTT002")
            {
                // ASTT002 writes seven columns (Region, Test Name, Right, Left, Central,
                // Inference, Remarks), matched by seven body cells. Unlike ASTT001, it has no
                // Normal Range or Unit column.
                ss.Append("<div >");
                ss.Append("<div  class=\"pdf-table-scroll\">");
                ss.Append("<table class=\"table table-condensed table-striped\">");
                ss.Append("<thead>");
                ss.Append("<tr>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Region</label");
                ss.Append("</th>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Test Name</label>");
                ss.Append("</th>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Right</label>");
                ss.Append("</th class=\"col150\">");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Left</label>");
                ss.Append("</th>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Central</label>");
                ss.Append("</th>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Inference</label>");
                ss.Append("</th>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Remarks</label>");
                ss.Append("</th>");
                ss.Append("</tr>");
                ss.Append("</thead>");
                ss.Append("<tbody>");
                // The rows come from RowTes.AssessmentTestTypeSPECIALDetails, so this collection
                // name and the property names bound below must match what the client puts on
                // RowTes.
                ss.Append("<tr ng-repeat=\"RowTestType in RowTes.AssessmentTestTypeSPECIALDetails\">");
                ss.Append("<td class=\"col150\" style=\"word-wrap: break-word;\">");                
                ss.Append("<label>");                
                ss.Append("{{RowTestType.Region}}");
                ss.Append(" </label>");               
                ss.Append("</td>");
                ss.Append("<td  class=\"col150\" style=\"word-wrap: break-word;\">");                
                ss.Append("<label>");              
                ss.Append("{{RowTestType.Testname}}");
                ss.Append(" </label>");               
                ss.Append("</td>");
                // The side results bind to ResultRight, ResultLeft and ResultCenter. ASTT003,
                // ASTT004 and ASTT005 use these same names.
                ss.Append("<td class=\"col150\"><label><span ng-bind=\"RowTestType.ResultRight\"></span></label>");
                ss.Append("</td>");
                ss.Append("<td class=\"col150\"><label><span ng-bind=\"RowTestType.ResultLeft\"></span></label>");
                ss.Append("</td>");
                ss.Append("<td class=\"col150\"><label><span ng-bind=\"RowTestType.ResultCenter\"></span></label>");
                ss.Append("</td>");
                ss.Append("<td class=\"col150\"><label><span ng-bind=\"RowTestType.Inference\"></span></label>");
                ss.Append("</td>");
                ss.Append("<td class=\"col150\"><label><span ng-bind=\"RowTestType.Remarks\"></span></label>");
                ss.Append("</td>");
                ss.Append("</tr>");
                ss.Append("</tbody>");
                ss.Append("</table>");
                ss.Append("</div>");
                ss.Append("</div>");
            }
            else if(screencode== "ASTT003")
            {
                // ASTT003 has eight columns: Joint, Motion, Muscle(s), then the three side
                // results, Inference and Remarks. The body row supplies the same eight cells in
                // the same order.
                ss.Append("<div >");              
                ss.Append("<div  class=\"pdf-table-scroll\">");
                ss.Append("<table class=\"table table-condensed table-striped\">");
                ss.Append("<thead>");
                ss.Append("<tr>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Joint</label");
                ss.Append("</th>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Motion</label>");
                ss.Append("</th>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Muscle(s)</label>");
                ss.Append("</th>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Right</label>");
                ss.Append("</th>");
                ss.Append("</th >");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Left</label>");
                ss.Append("</th>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Central</label>");
                ss.Append("</td>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Inference</label>");
                ss.Append("</th>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Remarks</label>");
                ss.Append("</th>");
                ss.Append("</tr>");
                ss.Append("</thead>");
                ss.Append("<tbody>");
                // Rows are repeated from RowTes.AssessmentTestTypeMMTDetails. Joint, Motion and
                // Muscle are rendered as wrapping text labels, and the rest as ng-bind spans.
                ss.Append("<tr ng-repeat=\"RowTestType in RowTes.AssessmentTestTypeMMTDetails\">");
                ss.Append("<td class=\"col150\" style=\"word-wrap: break-word;\">");                
                ss.Append("<label>");                
                ss.Append("{{RowTestType.Joint}}");
                ss.Append(" </label>");                
                ss.Append("</td>");
                ss.Append("<td class=\"col150\" style=\"word-wrap: break-word;\">");                
                ss.Append("<label>");                
                ss.Append("{{RowTestType.Motion}}");
                ss.Append(" </label>");               
                ss.Append("</td>");
                ss.Append("<td class=\"col150\" style=\"word-wrap: break-word;\">");               
                ss.Append("<label>");                
                ss.Append("{{RowTestType.Muscle}}");
                ss.Append(" </label>");                
                ss.Append("</td>");
                // The same ResultRight, ResultLeft and ResultCenter bindings as ASTT002, placed
                // after the three descriptive columns.
                ss.Append("<td class=\"col150\"><label><span ng-bind=\"RowTestType.ResultRight\"></span></label>");
                ss.Append("</td>");
                ss.Append("<td class=\"col150\"><label><span ng-bind=\"RowTestType.ResultLeft\"></span></label>");
                ss.Append("</td>");
                ss.Append("<td class=\"col150\"><label><span ng-bind=\"RowTestType.ResultCenter\"></span></label>");
                ss.Append("</td>");
                ss.Append("<td class=\"col150\"><label><span ng-bind=\"RowTestType.Inference\"></span></label>");
                ss.Append("</td>");
                ss.Append("<td class=\"col150\"><label><span ng-bind=\"RowTestType.Remarks\"></span></label>");
                ss.Append("</td>");
                ss.Append("</tr>");
                ss.Append("</tbody>");
                ss.Append("</table>");
                ss.Append("</div>");
                ss.Append("</div>");
            }
            else if(screencode== "ASTT004")
            {
                // ASTT004 has nine columns. Plane and Test Name lead; Values and Units sit between
                // the side results and Inference. The body row keeps that order cell for cell.
                ss.Append("<div >");               
                ss.Append("<div  class=\"pdf-table-scroll\">");
                ss.Append("<table class=\"table table-condensed table-striped\">");
                ss.Append("<thead>");
                ss.Append("<tr>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Plane</label");
                ss.Append("</th>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Test Name</label>");
                ss.Append("</th>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Right</label>");
                ss.Append("</th>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Left</label>");
                ss.Append("</th>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Central</label>");
                ss.Append("</th>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Values</label>");
                ss.Append("</th>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Units</label>");
                ss.Append("</th>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Inference</label>");
                ss.Append("</th>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Remarks</label>");
                ss.Append("</th>");
                ss.Append("</tr>");
                ss.Append("</thead>");
                ss.Append("<tbody>");
                // Rows are repeated from RowTes.AssessmentTestTypeGAITDetails.
                ss.Append("<tr ng-repeat=\"RowTestType in RowTes.AssessmentTestTypeGAITDetails\">");
                ss.Append("<td  class=\"col150\" style=\"word-wrap: break-word;\">");                
                ss.Append("<label>");                
                ss.Append("{{RowTestType.Plane}}");
                ss.Append(" </label>");                
                ss.Append("</td>");
                ss.Append("<td  class=\"col150\" style=\"word-wrap: break-word;\">");               
                ss.Append("<label>");                
                ss.Append("{{RowTestType.Testname}}");
                ss.Append(" </label>");                
                ss.Append("</td>");
                ss.Append("<td class=\"col150\"><label><span ng-bind=\"RowTestType.ResultRight\"></span></label>");
                ss.Append("</td>");
                ss.Append("<td class=\"col150\"><label><span ng-bind=\"RowTestType.ResultLeft\"></span></label>");
                ss.Append("</td>");
                ss.Append("<td class=\"col150\"><label><span ng-bind=\"RowTestType.ResultCenter\"></span></label>");
                ss.Append("</td>");
                // Values is rendered with ng-bind like the side results. Units, bound next, uses
                // interpolation in a wrapping label like the leading text columns.
                ss.Append("<td class=\"col150\"><label><span ng-bind=\"RowTestType.Values\"></span></label>");
                ss.Append("</td>");
                ss.Append("<td  class=\"col150\" style=\"word-wrap: break-word;\">");               
                ss.Append("<label>");                
                // This screen binds UnitsName, whereas ASTT001 binds UnitName. Each screen's row
                // objects must carry the name used here.
                ss.Append("{{RowTestType.UnitsName}}");
                ss.Append(" </label>");                
                ss.Append("</td>");
                ss.Append("<td class=\"col150\"><label><span ng-bind=\"RowTestType.Inference\"></span></label>");
                ss.Append("</td>");
                ss.Append("<td class=\"col150\"><label><span ng-bind=\"RowTestType.Remarks\"></span></label>");
                ss.Append("</td>");
                ss.Append("</tr>");
                ss.Append("</tbody>");
                ss.Append("</table>");
                ss.Append("</div>");
                ss.Append("</div>");
            }
            else if(screencode== "ASTT005")
            {
                // ASTT005 repeats the ASTT004 layout except that the first two columns are View
                // and Region. It also totals nine header and nine body cells.
                ss.Append("<div >");                
                ss.Append("<div  class=\"pdf-table-scroll\">");
                ss.Append("<table class=\"table table-condensed table-striped\">");
                ss.Append("<thead>");
                ss.Append("<tr>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>View</label");
                ss.Append("</th>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Region</label>");
                ss.Append("</th>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Right</label>");
                ss.Append("</th>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Left</label>");
                ss.Append("</th>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Central</label>");
                ss.Append("</th>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Values</label>");
                ss.Append("</th>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Units</label>");
                ss.Append("</th>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Inference</label>");
                ss.Append("</th>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Remarks</label>");
                ss.Append("</th>");
                ss.Append("</tr>");
                ss.Append("</thead>");
                ss.Append("<tbody>");
                // Rows are repeated from RowTes.AssessmentTestTypePOSTUREDetails.
                ss.Append("<tr ng-repeat=\"RowTestType in RowTes.AssessmentTestTypePOSTUREDetails\">");
                ss.Append("<td  class=\"col150\" style=\"word-wrap: break-word;\">");                
                ss.Append("<label>");                
                ss.Append("{{RowTestType.View}}");
                ss.Append(" </label>");                
                ss.Append("</td>");
                ss.Append("<td  class=\"col150\" style=\"word-wrap: break-word;\">");                
                ss.Append("<label>");                
                ss.Append("{{RowTestType.Region}}");
                ss.Append(" </label>");                
                ss.Append("</td>");
                ss.Append("<td class=\"col150\"><label><span ng-bind=\"RowTestType.ResultRight\"></span></label>");
                ss.Append("</td>");
                ss.Append("<td class=\"col150\"><label><span ng-bind=\"RowTestType.ResultLeft\"></span></label>");
                ss.Append("</td>");
                ss.Append("<td class=\"col150\"><label><span ng-bind=\"RowTestType.ResultCenter\"></span></label>");
                ss.Append("</td>");
                // Values and UnitsName are bound the same way as in ASTT004.
                ss.Append("<td class=\"col150\"><label><span ng-bind=\"RowTestType.Values\"></span></label>");
                ss.Append("</td>");
                ss.Append("<td  class=\"col150\" style=\"word-wrap: break-word;\">");                
                ss.Append("<label>");                
                ss.Append("{{RowTestType.UnitsName}}");
                ss.Append(" </label>");                
                ss.Append("</td>");
                ss.Append("<td class=\"col150\"><label><span ng-bind=\"RowTestType.Inference\"></span></label>");
                ss.Append("</td>");
                ss.Append("<td class=\"col150\"><label><span ng-bind=\"RowTestType.Remarks\"></span></label>");
                ss.Append("</td>");
                ss.Append("</tr>");
                ss.Append("</tbody>");
                ss.Append("</table>");
                ss.Append("</div>");
                ss.Append("</div>");
            }
            // This test starts a new if chain rather than continuing the else-if chain above.
            // Because every branch compares against a different literal, at most one branch in the
            // whole method appends anything.
            if (screencode== "ASTT006")
            {               
                ss.Append("<div >");              
                ss.Append("<div  class=\"pdf-table-scroll\">");
                // This screen's table uses the class sandc-report in place of the condensed,
                // striped classes used elsewhere.
                ss.Append("<table class=\"table sandc-report\">");
                ss.Append("<thead>");
                ss.Append("<tr>");
                ss.Append("<th class=\"col150\" style=\"word-wrap: break-word;\">");
                ss.Append("<label>Component</label");
                ss.Append("</th>");
                ss.Append("<th class=\"col150\" style=\"word-wrap: break-word;\">");
                ss.Append("<label>Test Name</label>");
                ss.Append("</th>");
              
                // Convert.ToInt32(maxval) is re-evaluated on every loop test. A null maxval
                // converts to 0 and a negative number also gives no trial columns, while
                // non-numeric text throws FormatException. For example, "3" writes the headers
                // Trial-1, Trial-2 and Trial-3.
                for (var t=1;t <= Convert.ToInt32(maxval); t++)
                {
                    // Each trial header spans three columns because the body loop emits three
                    // cells per trial: Left, Right and Center. With maxval "3" this gives 9 trial
                    // columns, so the header has 2 + 9 + 3 = 14 columns in total.
                    ss.Append("<th colspan=\"3\" class=\"txt-center\">");
                    ss.Append("<label>Trial-" + t + "</label>");
                    ss.Append("</th>");
                }
                // The header ends with Unit, Benchmark and Remarks. These three columns sit over
                // the body's last three cells, which bind UnitsName, Inference and Remarks.
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Unit</label>");
                ss.Append("</th>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Benchmark</label>");
                ss.Append("</th>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Remarks</label>");
                ss.Append("</th>");
                ss.Append("</tr>");
                ss.Append("</thead>");
                ss.Append("<tbody>");
                // Rows are repeated from RowTes.AssessmentTestTypeSCDetails. Each row object is
                // expected to carry numbered trial properties, described below.
                ss.Append("<tr ng-repeat=\"RowTestType in RowTes.AssessmentTestTypeSCDetails\">");
                ss.Append("<td class=\"col150\" style=\"word-wrap: break-word;\">");                
                ss.Append("<label>");               
                ss.Append("{{RowTestType.Component}}");
                ss.Append(" </label>");                
                ss.Append("</td>");
                ss.Append("<td  class=\"col150\" style=\"word-wrap: break-word;\">");               
                ss.Append("<label>");                
                ss.Append("{{RowTestType.Testname}}");
                ss.Append(" </label>");                
                ss.Append("</td>");

                // This loop must use the same bound as the header loop, or the body cells will
                // drift out from under their Trial-t headers. It parses maxval again with the same
                // rules, so a value that threw above would also throw here.
                for (var t = 1; t <= Convert.ToInt32(maxval); t++)
                {


                    // The model name is built by appending t. For t = 2 this binds
                    // RowTestType.Left2, so rows need Left1 through LeftN for N trials. The Left
                    // and Right inputs show only when Side equals 'MSC003'. The td is emitted
                    // whether or not the input is shown, so the column count never changes. The
                    // inputs are readonly and drawn with no border or shadow. The C# "\\d" and
                    // "\\(" escapes put \d and \( into the allow-pattern attribute, and maxlength
                    // caps the input at 10 characters.
                    ss.Append("<td class=\"col50 parent\"><input type=\"text\" class=\"form-control\" placeholder=\"Left\" ng-model=\"RowTestType.Left" + t + "\" "+
                        " ng-show=\"RowTestType.Side=='MSC003'?true:false \""+
                        "    allow-pattern=\"(\\d|[\\(]|[\\)]|[\\.]|[\\,]|[\\/]|[\\.]|[\\s])\" maxlength=\"10\" ng-change=\"OnChangeTrail(RowTestType)\" readonly " + 
                     "style=\"border: none;box-shadow: none;\">");
                    ss.Append("</td>");
                    // The Right input binds RowTestType.Right{t} and uses the same visibility
                    // rule, pattern and styling as Left.
                    ss.Append("<td class=\"col50 parent\"><input type=\"text\" class=\"form-control\" placeholder=\"Right\" ng-model=\"RowTestType.Right" + t + "\"" +
                       " ng-show=\"RowTestType.Side=='MSC003'?true:false \"" +
                       "     allow-pattern=\"(\\d|[\\(]|[\\)]|[\\.]|[\\,]|[\\/]|[\\.]|[\\s])\" maxlength=\"10\" ng-change=\"OnChangeTrail(RowTestType)\" readonly " +
                       "style=\"border: none;box-shadow: none;\">");
                    ss.Append("</td>");
                    // The Central input binds RowTestType.Central{t} and shows only when Side
                    // equals 'MSC004', the opposite case from Left and Right. A row whose Side is
                    // 'MSC003' shows two of the three cells per trial; 'MSC004' shows one; any
                    // other Side, including a missing one, shows none.
                    ss.Append("<td class=\"col50 parent\"><input type=\"text\" class=\"form-control\" placeholder=\"Center\" ng-model=\"RowTestType.Central" + t + "\""+
                    " ng-show=\"RowTestType.Side=='MSC004'?true:false \""+
                     "  allow-pattern=\"(\\d|[\\(]|[\\)]|[\\.]|[\\,]|[\\/]|[\\.]|[\\s])\" maxlength=\"10\" ng-change=\"OnChangeTrail(RowTestType)\" readonly " +
                     "style=\"border: none;box-shadow: none;\">");
                    ss.Append("</td>");
                }
                // These cells come after the trial loop so that they line up under the Unit,
                // Benchmark and Remarks headers written after the header loop.
                ss.Append("<td  class=\"col150\" style=\"word-wrap: break-word;\">");               
                ss.Append("<label>");                
                ss.Append("{{RowTestType.UnitsName}}");
                ss.Append(" </label>");                
                ss.Append("</td>");
                ss.Append("<td class=\"col150\"><label><span ng-bind=\"RowTestType.Inference\"></span></label>");
                ss.Append("</td>");
                ss.Append("<td class=\"col150\"><label><span ng-bind=\"RowTestType.Remarks\"></span></label>");
                ss.Append("</td>");
                ss.Append("</tr>");
                ss.Append("</tbody>");
                ss.Append("</table>");
                ss.Append("</div>");
                ss.Append("</div>");
            }
            else if (screencode == "ASTT007")
            {
                // ASTT007 is the narrowest table, with four columns. The first two use col100
                // instead of col150.
                ss.Append("<div >");               
                ss.Append("<div  class=\"pdf-table-scroll\">");
                ss.Append("<table class=\"table table-condensed table-striped\">");
                ss.Append("<thead>");
                ss.Append("<tr>");
                ss.Append("<th class=\"col100\">");
                ss.Append("<label>KPI</label>");
                ss.Append("</th>");
                ss.Append("<th class=\"col100\">");
                ss.Append("<label>Description</label>");
                ss.Append("</th>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Inference</label>");
                ss.Append("</th>");
                ss.Append("<th class=\"col150\">");
                ss.Append("<label>Remarks</label>");
                ss.Append("</th>");
                ss.Append("</tr>");
                ss.Append("</thead>");
                ss.Append("<tbody>");
                // Rows are repeated from RowTes.AssessmentTestTypeCOACHINGDetails. The Kpi cell
                // uses interpolation without the word-wrap style used by the other screens' text
                // columns.
                ss.Append("<tr ng-repeat=\"RowTestType in RowTes.AssessmentTestTypeCOACHINGDetails\">");
                ss.Append("<td  class=\"col100\">");                
                ss.Append("<label>");               
                ss.Append("{{RowTestType.Kpi}}");
                ss.Append(" </label>");                
                ss.Append("</td>");
                // The Description column binds the row's Testcode property, not a property named
                // Description.
                ss.Append("<td class=\"col100\"><label><span ng-bind=\"RowTestType.Testcode\"></span></label>");
                ss.Append("</td>");
                ss.Append("<td class=\"col150\"><label><span ng-bind=\"RowTestType.Inference\"></span></label>");
                ss.Append("</td>");
                ss.Append("<td class=\"col150\"><label><span ng-bind=\"RowTestType.Remarks\"></span></label>");
                ss.Append("</td>");
                ss.Append("</tr>");
                ss.Append("</tbody>");
                ss.Append("</table>");
                ss.Append("</div>");
                ss.Append("</div>");
            }          
            // Returns whatever the single matching branch appended, or an empty string for any
            // other screen code.
            return ss.ToString();
        }
    }
    
}
