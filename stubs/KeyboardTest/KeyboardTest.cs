// Stand-in for the maker's keyboard test. It tests a device, so it only asks the user: the page
// posts each key pressed, and the user answers whether every key worked.
using System;
using System.Collections.Generic;
using ToolFrameworkPackage;

namespace HPI.KeyboardTest
{
    /// <summary>
    /// The keyboard test.
    /// </summary>
    public class KeyboardTest : ITool
    {
        private readonly FamilyTypeEnumerator family;

        public KeyboardTest(FamilyTypeEnumerator family)
        {
            this.family = family;
        }

        public Guid Id { get; } = new Guid("5e0b1c2a-7d4f-4a8e-9b61-3c2f0d9a4e17");

        public string ToolName
        {
            get { return "Keyboard Test"; }
        }

        public string Description
        {
            get { return "Checks that every key of the keyboard works."; }
        }

        public string InstructionsLocalizedText
        {
            get { return "Press every key once, then answer whether each one worked."; }
        }

        public string GuiHtml
        {
            get
            {
                return "<div class=\"keyboard-test\"><p>Press the keys.</p><p>Last key: <span id=\"keyboard-last\"></span></p>"
                    + "<button id=\"keyboard-pass\">Pass</button> <button id=\"keyboard-fail\">Fail</button></div>";
            }
        }

        public string GuiJavascript
        {
            get
            {
                return "(function () {\n"
                    + "    function post(data) {\n"
                    + "        var request = new XMLHttpRequest();\n"
                    + "        request.open('POST', '/api/firetestevent/" + Id + "', true);\n"
                    + "        request.setRequestHeader('Content-Type', 'application/json');\n"
                    + "        request.send(JSON.stringify(data));\n"
                    + "    }\n"
                    + "    document.onkeydown = function (e) {\n"
                    + "        e = e || window.event;\n"
                    + "        post(e.key || String(e.keyCode));\n"
                    + "        return false;\n"
                    + "    };\n"
                    + "    document.getElementById('keyboard-pass').onclick = function () { post('pass'); };\n"
                    + "    document.getElementById('keyboard-fail').onclick = function () { post('fail'); };\n"
                    + "})();\n";
            }
        }

        public IEnumerable<string> Instances
        {
            get { return new[] { "Keyboard" }; }
        }

        public string Instance { get; set; }

        /// <summary>
        /// Every machine has a keyboard to test.
        /// </summary>
        public bool ExPreInstall()
        {
            return true;
        }

        /// <summary>
        /// Asks whether every key worked, echoes each key to the page and ends on the answer.
        /// </summary>
        public State Run(ToolRun run)
        {
            run.Log("Family: " + family);
            run.PromptResult("Did every key work?");
            try
            {
                while (true)
                {
                    var data = run.WaitForEvent();
                    if (data == "pass")
                    {
                        return State.Passed;
                    }

                    if (data == "fail")
                    {
                        run.ErrorCode = "KBD-KEYFAIL";
                        return State.Failed;
                    }

                    run.Log("Key: " + data);
                    run.SendData(data);
                }
            }
            catch (OperationCanceledException)
            {
                return State.Cancelled;
            }
        }
    }
}
