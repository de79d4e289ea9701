/*
 * Checks that the wizard's connection step shows the create-database button inside its parent, and
 * that clicking it creates an empty target on the test server. The assembly attribute here turns
 * off parallel runs for the whole test assembly.
 */
using System.Windows.Forms;
using Xunit;

// Converter windows on two test threads at once crash Mono's WinForms: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NortaDor.Tests
{
    /// <summary>The connection step shows «Создать новую базу», and the button creates the target database.</summary>
    public class CreateDatabaseTests : IClassFixture<ConverterDatabases>
    {
        private readonly ConverterDatabases databases;

        public CreateDatabaseTests(ConverterDatabases databases)
        {
            this.databases = databases;
        }

        [Fact]
        public void ConnectionStepShowsTheCreateButtonThatCreatesTheTarget()
        {
            using (var wizard = new Wizard())
            {
                Wizard.Click(wizard.Field<ScenarioCard>("cardMidMid"));
                wizard.Field<TextBox>("tbServerIn").Text = ConverterDatabases.Server;
                wizard.Field<TextBox>("tbUserIn").Text = ConverterDatabases.Login;
                wizard.Field<TextBox>("tbPasswordIn").Text = ConverterDatabases.Password;
                wizard.Field<ComboBox>("cbTypeDBIn").SelectedIndex = 2;
                string target = ConverterDatabases.NewName("new");
                // The target is tracked before the click, so the fixture drops it afterwards.
                databases.Track(target);
                wizard.Field<ComboBox>("cbDBNameIn").Text = target;
                // Pending window messages are processed first, so layout and visibility reflect
                // the filled fields before the button is checked.
                Application.DoEvents();

                var button = wizard.Field<Button>("btnCreateDatabase");
                // If the button lies outside its parent's client area, the message shows both
                // rectangles.
                Assert.True(button.Visible && button.Parent.ClientRectangle.Contains(button.Bounds),
                    "button " + button.Bounds + " in " + button.Parent.ClientRectangle);

                Wizard.Click(button);
                Assert.Contains(wizard.Dialogs, d => d.Contains("База данных [" + target + "] успешно создана"));
                // A single row with count 0 shows that the new database has a goods table and no
                // goods in it.
                Assert.Equal(new[] { "0" }, ConverterDatabases.Rows(target, "SELECT count(*) FROM goods"));
            }
        }
    }
}
