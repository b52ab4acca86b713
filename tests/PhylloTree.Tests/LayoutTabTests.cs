/*
 * Drives the options dialog's layout controls and reads the results off TreeGenerator and the
 * tree's nodes. Slider and KeyPress handlers are raised by name. Radio buttons, check boxes, combo
 * boxes and up-downs raise their own events when a test sets their value. Every test class shares
 * one program instance, so the tree-dependent tests first build their own sample tree with
 * CreateTree.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace PhylloTree.Tests
{
	/// <summary>
	/// The TreeLayout tab's controls, reaching TreeGenerator through MainWindow.OptionsChanged.
	/// </summary>
	public class LayoutTabTests : IClassFixture<ProgramFixture>
	{
		private readonly ProgramFixture program;
		/// <summary>
		/// A carriage return, which the text boxes take as Enter to apply the typed text.
		/// </summary>
		private static readonly KeyPressEventArgs Enter = new KeyPressEventArgs('\r');

		public LayoutTabTests(ProgramFixture program)
		{
			this.program = program;
		}

		[Fact]
		public void AngleComesFromTheSliderInHalfDegreesThePresetsAndTypedText()
		{
			program.Run(() =>
			{
				TrackBar slider = program.Control<TrackBar>("angleSlider");
				TextBox text = program.Control<TextBox>("angleTextBox");

				// The slider counts half degrees, so 201 gives 100.5°.
				slider.Value = 201;
				program.Raise("angleSlider_Scroll", EventArgs.Empty);
				Assert.Equal(100.5, program.Generator.Angle);

				// Checking a preset applies it at once and moves the slider as well: 93° puts it
				// at 186.
				program.Control<RadioButton>("RBangle93").Checked = true;
				Assert.Equal(93, program.Generator.Angle);
				Assert.Equal(186, slider.Value);
				program.Control<RadioButton>("RBangle21_5").Checked = true;
				Assert.Equal(21.5, program.Generator.Angle);

				text.Text = "45";
				program.Raise("angleTextBox_KeyPress", Enter);
				Assert.Equal(45, program.Generator.Angle);
				Assert.False(program.Control<RadioButton>("RBangle21_5").Checked);
				// Clearing the preset leaves the typed angle in the box and on the slider.
				Assert.Equal("45", text.Text);
				Assert.Equal(90, slider.Value);

				// Text that is no number restores the box from the slider.
				text.Text = "wide";
				program.Raise("angleTextBox_KeyPress", Enter);
				// A slider value of 90 turns back into "45".
				Assert.Equal(Convert.ToString(slider.Value / 2.0f), text.Text);
				Assert.Equal(45, program.Generator.Angle);
				// So does an angle beyond the slider's 0..180.
				text.Text = "300";
				program.Raise("angleTextBox_KeyPress", Enter);
				Assert.Equal("45", text.Text);
				Assert.Equal(45, program.Generator.Angle);
			});
		}

		[Fact]
		public void EachNodeExtendButtonSelectsItsLayout()
		{
			program.Run(() =>
			{
				// Three children of the root with four each, so child 2 of child 1 exists in every
				// layout.
				program.CreateTree(3, 4, 0);
				PhylloNode node = program.Generator.Tree.Root.getChildAt(1).getChildAt(2);
				string[] buttons = { "RBbelowParent", "RBextendParent", "RBExtendParentSameDist", "RBExtendParent_SamePlane" };
				string[] positions = new string[4];
				for (int extend = 0; extend < 4; extend++)
				{
					program.Control<RadioButton>(buttons[extend]).Checked = true;
					Assert.Equal(extend, program.Generator.NodeExtend);
					positions[extend] = node.Center.ToString();
				}
				// Each mode must place the same node somewhere else, so all four positions differ.
				Assert.Equal(4, new System.Collections.Generic.HashSet<string>(positions).Count);
			});
		}

		[Fact]
		public void SpacingControlsSetLevelOneCAutoSpacingPerLevelCLevelDistanceAndAdditionalSpacing()
		{
			program.Run(() =>
			{
				program.CreateTree(3, 4, 0);
				PhylloNode root = program.Generator.Tree.Root;

				// This slider counts tenths, so 25 sets C to 2.5 on the root's children.
				program.Control<TrackBar>("cSlider").Value = 25;
				program.Raise("cSlider_Scroll", EventArgs.Empty);
				Assert.Equal("2.5", program.Control<TextBox>("cTextBox").Text);
				Assert.Equal(2.5, root.getChildAt(2).C);
				// An emptied box sends nothing; a C above 10 goes on with the slider at its end.
				program.Control<TextBox>("cTextBox").Text = "";
				Assert.Equal(2.5, root.getChildAt(2).C);
				// 12 is past the slider's end of 100, which is C 10, so the slider stays at 100
				// while C still becomes 12.
				program.Control<TextBox>("cTextBox").Text = "12";
				Assert.Equal(12, root.getChildAt(2).C);
				Assert.Equal(100, program.Control<TrackBar>("cSlider").Value);

				// Per-level C can only be set while auto spacing is off.
				ComboBox level = program.Control<ComboBox>("individualCCB");
				NumericUpDown levelC = program.Control<NumericUpDown>("individualUD");
				Assert.False(level.Enabled);
				program.Control<CheckBox>("autoSpacingCB").Checked = false;
				Assert.False(program.Generator.AutoSpacing);
				Assert.True(level.Enabled && levelC.Enabled);
				Assert.Equal(1, root.getChildAt(2).C);
				// Index 2 reaches the grandchildren and leaves the children at 1; index 1 sets the
				// children and also updates the level-one C box and slider.
				level.SelectedIndex = 2;
				levelC.Value = 1.5m;
				Assert.Equal(1.5, root.getChildAt(0).getChildAt(3).C);
				Assert.Equal(1, root.getChildAt(0).C);
				level.SelectedIndex = 1;
				levelC.Value = 15;
				Assert.Equal(15, root.getChildAt(0).C);
				Assert.Equal("15", program.Control<TextBox>("cTextBox").Text);
				Assert.Equal(100, program.Control<TrackBar>("cSlider").Value);
				program.Control<CheckBox>("autoSpacingCB").Checked = true;
				Assert.True(program.Generator.AutoSpacing);
				Assert.False(level.Enabled);

				TrackBar distanceSlider = program.Control<TrackBar>("levelDistSlider");
				TextBox distanceText = program.Control<TextBox>("TBlevelDistance");
				// Tenths again: 45 gives 4.5, and a typed 6.5 moves the slider to 65.
				distanceSlider.Value = 45;
				program.Raise("levelDistSlider_Scroll", EventArgs.Empty);
				Assert.Equal(4.5, program.Generator.LevelDistance, 6);
				Assert.Equal("4.5", distanceText.Text);
				distanceText.Text = "6.5";
				program.Raise("TBlevelDistance_KeyPress", Enter);
				Assert.Equal(6.5, program.Generator.LevelDistance, 6);
				Assert.Equal(65, distanceSlider.Value);
				// Neither a non-number nor 25 is taken; the box shows 6.5 again and the distance
				// stays the same.
				foreach (string bad in new[] { "far", "25" })
				{
					distanceText.Text = bad;
					program.Raise("TBlevelDistance_KeyPress", Enter);
					Assert.Equal("6.5", distanceText.Text);
					Assert.Equal(6.5, program.Generator.LevelDistance, 6);
				}

				double c = root.getChildAt(0).getChildAt(0).C;
				// A larger additional spacing shrinks the auto-spaced C.
				program.Control<NumericUpDown>("CorrectionFactorNUD").Value = 0.5m;
				Assert.Equal(0.5f, program.Generator.AdditionalSpacing);
				Assert.True(root.getChildAt(0).getChildAt(0).C < c);
			});
		}
	}
}
