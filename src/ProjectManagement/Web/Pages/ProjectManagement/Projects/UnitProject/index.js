$(function () {
    var createModal = new abp.ModalManager('/ProjectManagement/Projects/UnitProject/CreateModal');
    var editModal = new abp.ModalManager('/ProjectManagement/Projects/UnitProject/EditModal');
    var table = $('#UnitProjectTable');
    var projectId = null;

    function load() {
        $.getJSON('/api/ics/project-management/projects/unit-project', {
            sysNo: $('#SysNo').val(),
            projectId: projectId,
            name: $('#Filter_Name').val(),
            code: $('#Filter_Code').val()
        }, function (result) {
            table.find('tbody').empty().append(result.items.map(function (unitProject) {
                return $('<tr>').append(
                    $('<td>').text(unitProject.name),
                    $('<td>').text(unitProject.code),
                    $('<td>').text(unitProject.projectName),
                    $('<td>').text(unitProject.description),
                    $('<td>').append($('<button type="button">').text(table.data('edit')).click(function () {
                        editModal.open({ id: unitProject.id });
                    })));
            }));
        });
    }

    // The project tree tells which project was picked.
    $(document).on('pm:picked', function (e, node) {
        projectId = node.id;
        $('#NewUnitProject').prop('disabled', false);
        load();
    });
    $('#UnitProjectFilter').submit(function (e) {
        e.preventDefault();
        if (projectId) {
            load();
        }
    });
    $('#NewUnitProject').click(function () {
        createModal.open({ projectId: projectId, sysNo: $('#SysNo').val() });
    });
    createModal.onResult(load);
    editModal.onResult(load);
});
