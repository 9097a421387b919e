$(function () {
    var createModal = new abp.ModalManager('/ProjectManagement/Projects/ProjectInfo/CreateModal');
    var editModal = new abp.ModalManager('/ProjectManagement/Projects/ProjectInfo/EditModal');
    var table = $('#ProjectInfoTable');

    function load() {
        $.getJSON('/api/ics/project-management/projects/project-info', {
            sysNo: $('#SysNo').val(),
            name: $('#Filter_Name').val(),
            code: $('#Filter_Code').val()
        }, function (result) {
            table.find('tbody').empty().append(result.items.map(function (project) {
                return $('<tr>').append(
                    $('<td>').text(project.name),
                    $('<td>').text(project.shortName),
                    $('<td>').text(project.code),
                    $('<td>').text(project.startTime.substring(0, 10)),
                    $('<td>').text(project.owner),
                    $('<td>').append($('<button type="button">').text(table.data('edit')).click(function () {
                        editModal.open({ id: project.id });
                    })));
            }));
        });
    }

    $('#ProjectInfoFilter').submit(function (e) {
        e.preventDefault();
        load();
    });
    $('#NewProjectInfo').click(function () {
        createModal.open({ sysNo: $('#SysNo').val() });
    });
    createModal.onResult(load);
    editModal.onResult(load);
    load();
});
