// The report pages' one script: reads the report XML the program writes next to them (Database.xml
// or Data.xml, DBReportHelper) and shows each kind of record named by the page as a table, one
// column per field (nested records get their own tables). The shell opens the page in the
// default browser.
function showReport(xmlFile, kinds) {
	var request = new XMLHttpRequest();
	request.open("GET", xmlFile, false);
	request.send(null);
	var xml = request.responseXML || new DOMParser().parseFromString(request.responseText, "text/xml");
	var body = document.body;
	for (var k = 0; k < kinds.length; k++) {
		var records = xml.documentElement.getElementsByTagName(kinds[k]);
		var title = document.createElement("h2");
		title.appendChild(document.createTextNode(kinds[k] + " (" + records.length + ")"));
		body.appendChild(title);
		var table = document.createElement("table"), fields = [];
		for (var r = 0; r < records.length; r++)
			for (var f = records[r].firstChild; f; f = f.nextSibling)
				if (f.nodeType == 1 && f.getElementsByTagName("*").length == 0 && fields.indexOf(f.nodeName) < 0)
					fields.push(f.nodeName);
		var row = table.insertRow(-1);
		for (var i = 0; i < fields.length; i++)
			row.appendChild(document.createElement("th")).appendChild(document.createTextNode(fields[i]));
		for (var r = 0; r < records.length; r++) {
			row = table.insertRow(-1);
			for (var i = 0; i < fields.length; i++) {
				var value = records[r].getElementsByTagName(fields[i])[0];
				row.insertCell(-1).appendChild(document.createTextNode(value ? value.textContent || value.text || "" : ""));
			}
		}
		body.appendChild(table);
	}
}
