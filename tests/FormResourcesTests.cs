/*
 * A theory runs once per entry of the Forms table; each entry builds one designer form with the
 * arguments the program passes it, sharing the MainForm from TheProgram.Main. Each case checks
 * that the window has a caption, then Check walks the control tree from the form down. Check fails
 * when two undocked named controls in one parent share a location, when a control has no size, or
 * when a button, group box, tab page or tool strip button has no text. The collection attribute
 * runs these cases one after another with the other tests that use MainForm.AsDatei.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZalriTec;
using ZalriTec.Feedback;
using ZalriTec.FrameBuilder;
using ZalriTec.TabEditors;
using ZalriTec.TabEditors.IFPBuilder;

namespace Tests
{
    // Every designer form reads its layout and texts from its .resx (ComponentResourceManager). A key that
    // InitializeComponent unboxes or adds to a list throws when missing; a form without its layout keys
    // opens with its controls stacked at (0,0) and unlabelled. Each form is built the way the program
    // builds it, on the program's one MainForm.
    [Collection("MainForm.AsDatei")]
    public class FormResourcesTests
    {
        /// <summary>
        /// Every factory that needs a main window takes this one shared instance instead of
        /// building its own.
        /// </summary>
        private static MainForm Main()
        {
            return TheProgram.Main;
        }

        /// <summary>
        /// The keys are the case names xUnit reports; the values are lambdas, so a form is built
        /// only when its own case runs and a failing constructor fails just that case.
        /// </summary>
        private static readonly Dictionary<string, Func<Control>> Forms = new Dictionary<string, Func<Control>>
        {
            { "MainForm", () => Main() },
            { "SplashForm", () => new SplashForm("1.0.0.0", Main().Location) },
            { "TextBoxForm", () => new TextBoxForm(new As_Datei.NodeData { Typ = As_Datei.NodeDataTyp.Source }, Main()) },
            { "ASSyntaxForm", () => new ASSyntaxForm(Main()) },
            { "ColorSettingsForm", () => new ColorSettingsForm() },
            { "SettingsForm", () => new SettingsForm(Main(), false) },
            { "ConnectionSettingForm", () => new ConnectionSettingForm(Main()) },
            { "ChangePointValueForm", () => new ChangePointValueForm(Main()) },
            { "ChangeVarValueForm", () => new ChangeVarValueForm(Main()) },
            { "CompareOnOffIdentForm", () => new CompareOnOffIdentForm() },
            { "GroupNameForm", () => new GroupNameForm() },
            { "IdentifierOnlineForm", () => new IdentifierOnlineForm() },
            { "SignalsOnlineForm", () => new SignalsOnlineForm() },
            { "ProgErrorForm", () => new ProgErrorForm() },
            { "ModalCommandForm", () => new ModalCommandForm(new List<string>(), new List<string>()) },
            { "ModalConnectForm", () => new ModalConnectForm("Robot", "127.0.0.1", "23") },
            { "ModalRecieveForm", () => new ModalRecieveForm("", "", false) },
            { "ModalSendForm", () => new ModalSendForm("") },
            { "MoveToPointForm", () => new MoveToPointForm(Main()) },
            { "RobotMoveForm", () => new RobotMoveForm() },
            { "NewASFileForm", () => new NewASFileForm() },
            { "NewCustomerForm", () => new NewCustomerForm("Add customer", "Customer name") },
            { "NewPrjCmntForm", () => new NewPrjCmntForm(Main()) },
            { "NewPrjHistForm", () => new NewPrjHistForm(Main()) },
            { "NewProgramForm", () => new NewProgramForm(new IdentData()) },
            { "NewProjectFileForm", () => new NewProjectFileForm() },
            { "ProgManagerForm", () => new ProgManagerForm() },
            { "ProgSelectForm", () => new ProgSelectForm() },
            { "SaveAsTempForm", () => new SaveAsTempForm() },
            { "SearchAndReplaceIdentifierForm", () => new SearchAndReplaceIdentifierForm() },
            { "SearchIdentifierForm", () => new SearchIdentifierForm(Main()) },
            { "SearchTextForm", () => new SearchTextForm(Main(), "") },
            { "SelectIdentForm", () => new SelectIdentForm() },
            { "SelectReferencePointForm", () => new SelectReferencePointForm() },
            { "ToolshapeForm", () => new ToolshapeForm() },
            { "TransProgressForm", () => new TransProgressForm() },
            { "CheckForUpdatesForm", () => new CheckForUpdatesForm() },
            { "ReleaseNotesForm", () => new ReleaseNotesForm("") },
            { "FrameBuilderForm", () => new FrameBuilderForm() },
            { "DigitalDisplayForm", () => new DigitalDisplayForm() },
            { "EditIdentDataForm", () => new EditIdentDataForm() },
            { "ErrorLogForm", () => new ErrorLogForm() },
            { "OperationLogForm", () => new OperationLogForm() },
            { "ProgExecutionForm", () => new ProgExecutionForm() },
            { "RobotInfoForm", () => new RobotInfoForm() },
            { "BaseForm", () => new BaseForm(Main()) },
            { "BoolForm", () => new BoolForm(Main()) },
            { "FramesForm", () => new FramesForm(Main()) },
            { "IntegerForm", () => new IntegerForm(Main()) },
            { "JointsForm", () => new JointsForm(Main()) },
            { "RealsForm", () => new RealsForm(Main()) },
            { "StringsForm", () => new StringsForm(Main()) },
            { "ToolsForm", () => new ToolsForm(Main()) },
            { "TransForm", () => new TransForm(Main()) },
            { "SigInDefinitionForm", () => new SigInDefinitionForm(Main()) },
            { "SigIntDefinitionForm", () => new SigIntDefinitionForm(Main()) },
            { "SigOutDefinitionForm", () => new SigOutDefinitionForm(Main()) },
            { "SigSysDefinitionForm", () => new SigSysDefinitionForm(Main()) },
        };

        /// <summary>
        /// Wraps each key in an object array, the shape MemberData needs, giving one theory case
        /// per form.
        /// </summary>
        public static IEnumerable<object[]> FormNames => Forms.Keys.Select(n => new object[] { n });

        [Theory]
        [MemberData(nameof(FormNames))]
        public void FormOpensWithItsControlsPlacedAndLabelled(string name)
        {
            // The form is built but not shown, which is enough for InitializeComponent to have
            // applied the resources.
            Control form = Forms[name]();
            // An empty caption fails, since it means the form's Text key did not load.
            Assert.NotEqual("", form.Text);
            Check(form);
        }

        // Controls that the resources do not place all sit at (0,0); buttons, boxes and pages carry a caption.
        private static void Check(Control parent)
        {
            // Only named direct children are checked at this level; unnamed ones are skipped, and
            // nested ones are reached by the recursion below.
            var own = parent.Controls.Cast<Control>().Where(c => c.Name != "").ToList();
            // Groups the undocked children, tab pages left out, by Location; any group of two or
            // more fails with a message such as "MainForm: BtnA, BtnB at {X=0,Y=0}".
            foreach (var group in own.Where(c => c.Dock == DockStyle.None && !(c is TabPage)).GroupBy(c => c.Location).Where(g => g.Count() > 1))
                Assert.True(false, string.Format("{0}: {1} at {2}", parent.Name, string.Join(", ", group.Select(c => c.Name)), group.Key));
            foreach (Control c in own)
            {
                // A docked control gets its size from its parent, so only undocked controls need a
                // width and height of their own.
                Assert.True(c.Width > 0 && c.Height > 0 || c.Dock != DockStyle.None, c.Name + " has no size");
                // ButtonBase covers buttons, check boxes and radio buttons; these, group boxes and
                // tab pages must carry a caption.
                if (c is ButtonBase || c is GroupBox || c is TabPage)
                    Assert.False(string.IsNullOrEmpty(c.Text), c.Name + " has no text");
                // Within a tool strip only ToolStripButton items need text; separators and other
                // items are not checked.
                var strip = c as ToolStrip;
                if (strip != null)
                    foreach (ToolStripItem item in strip.Items)
                        Assert.False(item is ToolStripButton && string.IsNullOrEmpty(item.Text), item.Name + " has no text");
                // Descends into containers, so controls on panels, tab pages, split panels and
                // user controls are checked against their own siblings.
                if (c is Panel || c is GroupBox || c is TabControl || c is SplitContainer || c is ContainerControl)
                    Check(c);
            }
        }
    }
}
