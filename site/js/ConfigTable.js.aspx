<%@ Page Language="C#" ContentType="text/javascript" EnableViewState="false" EnableSessionState="False" %>
/* ~/js/ConfigTable.js.aspx: the configuration tables (table.configtable) of the console's pages.
   MakeConfigtablesArray(selector, url, options, unused, callback) makes each table that the selector finds a DataTable
   (options: the caller's DataTables options, an object or its JSON text) whose unlocked axis cells are edited in place, and returns the tables by id.
   An edit goes to url (relative to the page) with action = the table's id, in the query and the form; the add form is
   the .AddForm link's href (unless the page's own click handler takes the link: it prevents the default first), shown
   in a StandardDialog, whose answer's rows go into the table that its rel names, as the page draws them; a
   .table-action-deletelink posts its row's axis cells to its href (or to the table's url) with action = its rel, and
   removes the row. A row's select or check box with a title posts the row on change as an edit does, with its value
   (a check box: 1 or 0) under its title.
   The answers are JSON {Error, Emsg, AddedRows}; callback(data, action) runs on the document (this) after each change
   ("edit", "add", "delete"), for a cell's edit with data "tableid||old value||new value" (the e-mail alerts page renames its groups so).
   Each call carries the table's data-ctsecret as ctsecret. */

/* A call's answer as {Error, Emsg, AddedRows}: an answer that is no JSON is an error with its text as message. */
function ConfigtableAnswer(data) {
    if (typeof data !== "string") return data;
    try {
        return $.parseJSON(data);
    } catch (e) {
        return { Error: true, Emsg: data, AddedRows: [] };
    }
}

/* Marks a changed cell or row for a moment. */
function HighlightObject(element) {
    $(element).effect("highlight", 700);
}

/* The values of the row of element, by the axis of their cells (all but element's own cell), with the cell's value
   before the edit (originalvalue), the row's id (row_id), the table's ctsecret and action. */
function GetSubmitJSONrow(element, action) {
    var row = {}, cell = $(element).closest("td"), table = $(element).closest("table");
    $(element).closest("tr").children("td[axis]").each(function () {
        if (this !== cell[0] && $(this).has("form").length == 0) row[$.trim($(this).attr("axis"))] = $.trim($(this).text());
    });
    if (element.revert !== undefined) row.originalvalue = $.trim(element.revert);
    if ($(element).closest("tr").attr("id") !== undefined) row.row_id = $(element).closest("tr").attr("id");
    if (table.attr("data-ctsecret") !== undefined) row.ctsecret = table.attr("data-ctsecret");
    row.action = $.trim(action);
    return row;
}

/* Edits the unlocked axis cells of rows in place, but those holding a select or check box (which post themselves): the
   new value is posted to url, and the answer's first value (or the value typed) is shown. */
function MakeConfigtableCellsEditable(table, cells) {
    var url = table.data("configtable").url;
    cells.filter("[axis]:not(.lock, .dummy, :has(select, input:checkbox))").editable(url + (url.indexOf("?") == -1 ? "?" : "&") + "action=" + encodeURIComponent(table.attr("id")), {
        tooltip: "Click to edit",
        select: true,
        onblur: "submit",
        submitdata: function (revert, settings, submitdata) {
            this.submittedValue = submitdata.value;
            return GetSubmitJSONrow(this, table.attr("id"));
        },
        intercept: function (answer) {
            var d = ConfigtableAnswer(answer);
            this.configtableAnswer = d;
            if (d.Error) {
                CustomAlert(d.Emsg, "Error", "error");
                return this.revert;
            }
            return d.AddedRows && d.AddedRows.length > 0 && d.AddedRows[0].length > 0 ? d.AddedRows[0][0] : this.submittedValue;
        },
        callback: function (value) {
            HighlightObject(this);
            if (!this.configtableAnswer.Error && table.data("configtable").callback) table.data("configtable").callback(table.attr("id") + "||" + $.trim(this.revert) + "||" + value, "edit");
        },
        onerror: function (settings, original, xhr) {
            CustomAlert(xhr.responseText, "Error", "error");
        }
    });
}

function MakeConfigtablesArray(selector, url, options, unused, callback) {
    var tables = {};
    $(selector).each(function () {
        var table = $(this);
        table.data("configtable", { url: url, callback: typeof callback === "function" ? callback.bind(document) : null });
        MakeConfigtableCellsEditable(table, table.find("tbody tr:not(.dummy) td"));
        table.off("change.configtable").on("change.configtable", "tbody select[title], tbody input:checkbox[title]", function () {
            PostConfigtableControl(table, this);
        });
        tables[table.attr("id")] = table.dataTable($.extend({ paging: false, searching: false, info: false, ordering: false, autoWidth: false },
            typeof options === "object" ? options : typeof options === "string" && options !== "" ? $.parseJSON(options) : {}));
    });
    return tables;
}

/* The row of a select or check box (control) posted as a cell edit is, with the control's value under its title. */
function PostConfigtableControl(table, control) {
    var settings = table.data("configtable"), row = GetSubmitJSONrow(control, table.attr("id"));
    row[$(control).attr("title")] = $(control).is(":checkbox") ? ($(control).prop("checked") ? "1" : "0") : $(control).val();
    $.post(settings.url + (settings.url.indexOf("?") == -1 ? "?" : "&") + "action=" + encodeURIComponent(table.attr("id")), row, function (data) {
        var d = ConfigtableAnswer(data);
        if (d.Error) {
            CustomAlert(d.Emsg, "Error", "error");
            return;
        }
        HighlightObject($(control).closest("td"));
        if (settings.callback) settings.callback(d, "edit");
    });
}

/* Adds the rows of an answer to a table: each a copy of its .dummy row with the values in its axis cells, in order, or
   from its second cell on where it has fewer axis cells than values (the first is the row's icon); a row with a value
   for every cell fills each cell (as markup; an empty value keeps the copied cell). Where page (the page fetched again)
   draws a row whose axis cells hold those of the copy that have a value, that row (its selects and boxes set to the
   stored values) is added instead. */
function AddConfigtableRows(table, rows, page) {
    $.each(rows || [], function (i, values) {
        var row = table.find("tbody tr.dummy").first().clone().removeClass("dummy");
        var cells = row.children("td"), whole = values.length == cells.length, axes = cells.filter("[axis]");
        (whole ? cells : axes.length < values.length ? cells.slice(1) : axes).each(function (j) {
            if (whole) {
                if (values[j] !== null && values[j] !== "") $(this).html(String(values[j]));
            }
            else if (j < values.length) $(this).text(values[j] === null ? "" : values[j]);
        });
        var filled = row.children("td[axis]").filter(function () { return $.trim($(this).text()) !== ""; });
        var drawn = filled.length == 0 ? $() : $(page).find("#" + table.attr("id") + " > tbody > tr:not(.dummy)").filter(function () {
            var candidate = $(this);
            return filled.filter(function () { return $.trim(candidate.children("td[axis='" + $(this).attr("axis") + "']").text()) !== $.trim($(this).text()); }).length == 0;
        }).first();
        if (drawn.length) row = $(document.adoptNode(drawn[0]));
        if ($.fn.dataTable.isDataTable(table[0])) table.DataTable().row.add(row[0]).draw(false);
        else table.children("tbody").append(row);
        if (table.data("configtable")) MakeConfigtableCellsEditable(table, row.children("td"));
        HighlightObject(row);
    });
}

// Bound on the document itself, so it runs after the pages' own (delegated) click handlers.
$(document).off("click.configtable").on("click.configtable", function (e) {
    var link = $(e.target).closest(".AddForm");
    if (link.length == 0 || e.isDefaultPrevented()) return;
    e.preventDefault();
    var table = $("#" + link.attr("rel"));
    StandardDialog(link.attr("href"), link.attr("title"), function (data) {
        var d = ConfigtableAnswer(data);
        if (d.Error) {
            $(".ui-dialog-buttonpane div.verror").remove();
            $(".ui-dialog-buttonpane").prepend($("<div class='verror' style='float:left;'><span class='rred'></span></div>").find("span").text(d.Emsg).end());
            return false;
        }
        $.get(location.href).always(function (page) {
            AddConfigtableRows(table, d.AddedRows, typeof page === "string" ? new DOMParser().parseFromString(page, "text/html") : null);
            if (table.data("configtable") && table.data("configtable").callback) table.data("configtable").callback(d, "add");
        });
        return true;
    });
});

$(document).on("click.configtable", ".table-action-deletelink", function (e) {
    e.preventDefault();
    var link = $(this), row = link.closest("tr"), table = link.closest("table");
    var settings = table.data("configtable") || {};
    var target = link.attr("href") && link.attr("href") != "#" ? link.attr("href") : settings.url;
    if (target.indexOf("action=") == -1) target += (target.indexOf("?") == -1 ? "?" : "&") + "action=" + encodeURIComponent(link.attr("rel"));
    CustomConfirmdialog("Are you sure you want to delete this item?", function (confirmed) {
        if (!confirmed) return false;
        $.post(target, GetSubmitJSONrow(link[0], link.attr("rel")), function (data) {
            var d = ConfigtableAnswer(data);
            if (d.Error) {
                CustomAlert(d.Emsg, "Error", "error");
                return;
            }
            if ($.fn.dataTable.isDataTable(table[0])) table.DataTable().row(row[0]).remove().draw(false);
            else row.remove();
            if (settings.callback) settings.callback(d, "delete");
        });
    });
});
